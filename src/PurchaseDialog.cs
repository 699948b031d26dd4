using UnityEngine;
using System;

/// <summary>
/// 購入ダイアログ. The store isn't in this project, so it offers nothing to buy: the user can only
/// close it, which removes it and tells whoever opened it.
/// </summary>
public class PurchaseDialog : MonoBehaviour
{
	private Action mClosedCallBack = null;

	public void SetClosedCallback(Action closedCallBack)
	{
		mClosedCallBack = closedCallBack;
	}

	/// <summary>
	/// 閉じるボタン.
	/// </summary>
	public void OnClickClose()
	{
		Destroy(gameObject);

		if (mClosedCallBack != null)
		{
			mClosedCallBack();
		}
	}
}
