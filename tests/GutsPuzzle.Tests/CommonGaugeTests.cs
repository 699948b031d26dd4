/*
 * Tests CommonGauge.Play. It tweens a fill sprite and its percent label through a number of full
 * gauges to a target fill, calls a callback at each full gauge and another at the end, and plays a
 * sound at each full gauge. The fill and label objects are built here and put into the gauge's
 * serialized fields.
 */
using UnityEngine;
using Xunit;

public class CommonGaugeTests
{
	private static CommonGauge MakeGauge(out UISprite fill, out UILabel per)
	{
		GameObject go = new GameObject("CommonGauge");
		CommonGauge gauge = go.AddComponent<CommonGauge>();
		fill = Util.CreateGameObject("Gauge", go).AddComponent<UISprite>();
		per = Util.CreateGameObject("Per", go).AddComponent<UILabel>();
		Engine.SetSerializedField(gauge, "cGauge", fill);
		Engine.SetSerializedField(gauge, "cPer", per);
		return gauge;
	}

	[Fact]
	public void TwoLevelUpsFillTwiceThenStopAtTheTarget()
	{
		using (Scene scene = new Scene())
		{
			CommonGauge gauge = MakeGauge(out UISprite fill, out UILabel per);
			int full = 0, finished = 0;
			// Play(2, 0.3, 0.5) fills from 0.3 to full twice, then to 0.5. The label is the
			// floored percent of the fill, so 0.5 reads "50".
			gauge.Play(2, 0.3f, 0.5f, () => full++, () => finished++);

			scene.RunFrames(20);
			Assert.Equal(0, full);
			Assert.InRange(fill.fillAmount, 0.3f, 1.0f);
			Assert.Equal(Mathf.FloorToInt(fill.fillAmount * 100).ToString(), per.text);

			scene.RunFrames(200);
			Assert.Equal(2, full);
			Assert.Equal(1, finished);
			Assert.Equal(0.5f, fill.fillAmount, 3);
			Assert.Equal("50", per.text);
			// By default the first full gauge plays SE_GUTSP_0606 and the next one
			// SE_OTOMON_LEVEL_UP, while SE_GUTSP_0602 plays during filling.
			Assert.Equal(1, scene.CountSe("SE_GUTSP_0606"));
			Assert.Equal(1, scene.CountSe("SE_OTOMON_LEVEL_UP"));
			Assert.True(scene.CountSe("SE_GUTSP_0602") > 0);
		}
	}

	[Fact]
	public void FullSoundsCanBeReplacedAndNoLevelUpIsOneTween()
	{
		using (Scene scene = new Scene())
		{
			CommonGauge gauge = MakeGauge(out UISprite fill, out UILabel per);
			// The first name replaces the sound for the first full gauge and the second for the
			// rest: with three full gauges, SE_FIRST plays once and SE_SECOND twice.
			gauge.SetGaugeFullSE("SE_FIRST", "SE_SECOND");
			int full = 0;
			gauge.Play(3, 0.0f, 0.2f, () => full++);
			scene.RunFrames(300);
			Assert.Equal(3, full);
			Assert.Equal(1, scene.CountSe("SE_FIRST"));
			Assert.Equal(2, scene.CountSe("SE_SECOND"));
			Assert.Equal(0, scene.CountSe("SE_GUTSP_0606"));

			bool finished = false;
			// With no full gauges there is a single tween to 0.7; during the start delay the fill
			// stays at the last value, 0.2, not the given 0.4.
			gauge.Play(0, 0.4f, 0.7f, () => full++, () => finished = true);
			scene.RunFrames(6);
			Assert.Equal(0.2f, fill.fillAmount, 3);	// the delay keeps the last fill
			scene.RunFrames(30);
			Assert.True(finished);
			Assert.Equal(3, full);
			Assert.Equal("70", per.text);
		}
	}
}
