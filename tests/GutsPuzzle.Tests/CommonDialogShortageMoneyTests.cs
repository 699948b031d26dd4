/*
 * Tests the money shortage dialog. MakeDialog builds it with a CommonDialog child and a purchase
 * parent and puts both into its serialized fields. The tests show that Open's callback fires only
 * after the open has run for some frames, that Yes opens at most one PurchaseDialog, and that taps
 * are ignored while the dialog is closing.
 */
using UnityEngine;
using Xunit;

public class CommonDialogShortageMoneyTests
{
	private CommonDialogShortageMoney mDialog;
	private CommonDialog mCommon;
	private GameObject mPurchaseParent;

	private void MakeDialog()
	{
		GameObject go = new GameObject("CommonDialogShortageMoney");
		mDialog = go.AddComponent<CommonDialogShortageMoney>();
		mCommon = Util.CreateGameObject("CommonDialog", go).AddComponent<CommonDialog>();
		mPurchaseParent = Util.CreateGameObject("PurchasDialogParent", go);
		Engine.SetSerializedField(mDialog, "cCommonDialog", mCommon);
		Engine.SetSerializedField(mDialog, "oPurchasDialogParent", mPurchaseParent);
	}

	[Fact]
	public void YesOpensOnePurchaseDialogWhoseCloseClosesTheDialog()
	{
		using (Scene scene = new Scene())
		{
			MakeDialog();
			int opened = 0, bought = 0;
			// The first callback runs when the open finishes, not during this call; the second
			// runs when the purchase dialog is closed.
			mDialog.Open(() => opened++, () => bought++);
			Assert.Equal(0, opened);
			scene.RunFrames(10);
			Assert.Equal(1, opened);
			Assert.True(mCommon.gameObject.activeSelf);

			// Repeated Yes and a following No while a purchase dialog is up still leave only one
			// purchase dialog.
			mDialog.OnClickYes();
			mDialog.OnClickYes();
			mDialog.OnClickNo();
			Assert.Equal(1, mPurchaseParent.transform.childCount);
			PurchaseDialog purchase = mPurchaseParent.transform.GetChild(0).GetComponent<PurchaseDialog>();

			// Closing the purchase dialog fires the bought callback at once and removes it within
			// two frames; this dialog then closes by itself.
			purchase.OnClickClose();
			Assert.Equal(1, bought);
			scene.RunFrames(2);
			Assert.Equal(0, mPurchaseParent.transform.childCount);
			mDialog.OnClickYes();	// still closing
			scene.RunFrames(10);
			Assert.False(mCommon.gameObject.activeSelf);
			Assert.Equal(0, mPurchaseParent.transform.childCount);

			// Taps are taken again once the close has finished.
			mDialog.OnClickYes();
			Assert.Equal(1, mPurchaseParent.transform.childCount);
		}
	}

	[Fact]
	public void NoClosesOnceAndOpenRemovesALeftPurchaseDialog()
	{
		using (Scene scene = new Scene())
		{
			MakeDialog();
			mDialog.Open();
			scene.RunFrames(10);
			mDialog.OnClickYes();
			Assert.Equal(1, mPurchaseParent.transform.childCount);

			// Reopening removes a purchase dialog still left under the parent.
			mDialog.Open();
			scene.RunFrames(1);
			Assert.Equal(0, mPurchaseParent.transform.childCount);

			// No starts the close; a Yes three frames later opens nothing, and the CommonDialog is
			// inactive once the close ends.
			mDialog.OnClickNo();
			scene.RunFrames(3);
			mDialog.OnClickYes();
			Assert.Equal(0, mPurchaseParent.transform.childCount);
			scene.RunFrames(10);
			Assert.False(mCommon.gameObject.activeSelf);

			int closed = 0;
			mDialog.Open();
			scene.RunFrames(10);
			// Close's callback runs once, when the close completes.
			mDialog.Close(() => closed++);
			scene.RunFrames(10);
			Assert.Equal(1, closed);
			Assert.False(mCommon.gameObject.activeSelf);
		}
	}
}
