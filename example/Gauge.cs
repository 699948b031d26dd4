// The start's job "gauge": the experience gauge (CommonGauge) plays one gain of experience.
using System;
using UnityEngine;

public static partial class Program
{
	/// <summary>
	/// Play's inputs: the level-up count, the start and end fill, and the two sounds for
	/// SetGaugeFullSE.
	/// </summary>
	class GaugeInput
	{
		public int levelUpCount;
		public float fromFill;
		public float toFill;
		public string firstSE = string.Empty;
		public string secondSE = string.Empty;
	}

	/// <summary>
	/// Builds a CommonGauge with a gauge sprite and a percent label, then plays one gain of
	/// experience. It prints the fill and label whenever the fill changes, until the finished
	/// callback fires.
	/// </summary>
	static void Gauge(GaugeInput input)
	{
		// プレハブ: CommonGauge with its gauge sprite and percent label
		GameObject go = new GameObject("CommonGauge");
		CommonGauge gauge = go.AddComponent<CommonGauge>();
		UISprite fill = Util.CreateGameObject("Gauge", go).AddComponent<UISprite>();
		UILabel per = Util.CreateGameObject("Per", go).AddComponent<UILabel>();
		// The sprite and label are written into the gauge's serialized fields by name before any
		// gauge call.
		Engine.SetSerializedField(gauge, "cGauge", fill);
		Engine.SetSerializedField(gauge, "cPer", per);

		gauge.SetGaugeFullSE(input.firstSE, input.secondSE);
		gauge.SetGauge(input.fromFill);
		Console.WriteLine("start: fill {0:0.000}, label \"{1}\"", fill.fillAmount, per.text);

		bool finished = false;
		gauge.Play(input.levelUpCount, input.fromFill, input.toFill,
			() => Console.WriteLine("full callback"),
			() => { finished = true; Console.WriteLine("finished callback"); });

		// -1 lies below any fill amount, so the first frame always prints; later frames print only
		// on a change.
		float lastFill = -1.0f;
		// The finished callback ends the run; 30 * 60 is the frame count passed.
		int frames = RunFrames(() => finished, 30 * 60, frame =>
		{
			if (fill.fillAmount != lastFill)
			{
				lastFill = fill.fillAmount;
				Console.WriteLine("frame {0}: fill {1:0.000}, label \"{2}\"", frame, fill.fillAmount, per.text);
			}
		});
		Console.WriteLine("{0} after {1} frames: fill {2:0.000}, label \"{3}\"", finished ? "finished" : "not finished", frames, fill.fillAmount, per.text);
	}
}
