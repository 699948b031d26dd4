// The start's job "shortage": the "not enough money" dialog (CommonDialogShortageMoney) and the
// user's taps on it.
using System;
using UnityEngine;

public static partial class Program
{
	class ShortageInput
	{
		/// <summary>"open", "yes", "no" or "close" (the purchase dialog's close button), each
		/// optionally followed by the seconds to wait before the next tap (default 0.5).</summary>
		public string[] taps = new string[0];
	}

	static void Shortage(ShortageInput input)
	{
		// プレハブ: the dialog, its common dialog and the parent of the purchase dialog
		GameObject go = new GameObject("CommonDialogShortageMoney");
		CommonDialogShortageMoney dialog = go.AddComponent<CommonDialogShortageMoney>();
		CommonDialog common = Util.CreateGameObject("CommonDialog", go).AddComponent<CommonDialog>();
		GameObject purchaseParent = Util.CreateGameObject("PurchasDialogParent", go);
		Engine.SetSerializedField(dialog, "cCommonDialog", common);
		Engine.SetSerializedField(dialog, "oPurchasDialogParent", purchaseParent);

		foreach (string tap in input.taps)
		{
			string[] words = tap.Split(' ');
			Console.WriteLine("tap {0}", words[0]);
			switch (words[0])
			{
			case "open":
				dialog.Open(() => Console.WriteLine("  open finished callback"), () => Console.WriteLine("  buy finished callback"));
				break;
			case "yes":
				dialog.OnClickYes();
				break;
			case "no":
				dialog.OnClickNo();
				break;
			case "close":
				for (int i = 0; i < purchaseParent.transform.childCount; i++)
				{
					purchaseParent.transform.GetChild(i).gameObject.SendMessage("OnClickClose");
				}
				break;
			}
			float wait = words.Length > 1 ? float.Parse(words[1]) : 0.5f;
			RunFrames(() => false, (int)Math.Round(wait / FRAME_TIME));
			Console.WriteLine("  {0:0.0} s later: dialog {1} (scale {2:0.00}), purchase dialogs {3}",
				wait, common.gameObject.activeSelf ? "shown" : "hidden", common.transform.localScale.x, purchaseParent.transform.childCount);
		}
	}
}
