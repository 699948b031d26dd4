/*
 * Shows the not-enough-money dialog and, on Yes, spawns a PurchaseDialog under
 * oPurchasDialogParent; when that closes, the stored buy callback runs and this dialog closes.
 * mExclusiveFlag ignores further Yes or No taps from the first tap until the close callback clears
 * it.
 */
using UnityEngine;
using System;

public class CommonDialogShortageMoney : MonoBehaviour
{
	[SerializeField]
	private CommonDialog cCommonDialog;
	[SerializeField]
	private GameObject oPurchasDialogParent;

	private Action mBuyFinishedCallBack;
	private bool mExclusiveFlag = false;

	public void Open(
		Action finishedCallBack = null,
		Action buyFinishedCallBack = null
	)
	{
		mExclusiveFlag = false;

		// Clears purchase dialogs left from an earlier open; Destroy is deferred to the end of the
		// frame, so childCount stays fixed while the loop runs.
		for(int i = 0; i < oPurchasDialogParent.transform.childCount; i++)
		{
			Destroy(oPurchasDialogParent.transform.GetChild(i).gameObject);
		}

		mBuyFinishedCallBack = buyFinishedCallBack;

		cCommonDialog.Open(finishedCallBack);
	}

	public void Close(
		Action finishedCallBack = null
	)
	{
		cCommonDialog.Close(finishedCallBack);
	}

	public void OnClickYes()
	{
		if(mExclusiveFlag == true)
		{
			return;
		}

		mExclusiveFlag = true;

		PurchaseDialog aDialog = Util.CreateGameObject("PurchasDialog", oPurchasDialogParent).AddComponent <PurchaseDialog>();
		aDialog.SetClosedCallback(() =>
		{
			if(mBuyFinishedCallBack != null)
			{
				mBuyFinishedCallBack();
			}

			Close(() =>
			{
				mExclusiveFlag = false;
			});
		});
	}

	public void OnClickNo()
	{
		if(mExclusiveFlag == true)
		{
			return;
		}

		mExclusiveFlag = true;

		cCommonDialog.Close(() =>
		{
			mExclusiveFlag = false;
		});
	}
}
