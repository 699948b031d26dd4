using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 縦スクロールリスト. Make builds the list under the parent: "ListParentObject/List" holds the
/// panel, the scroll view and one object per item. The items are created on the list's first
/// frame, after Make has returned, so the caller can set OnCreateItem first; each is handed to
/// OnCreateItem to fill, then the Make callback runs.
/// </summary>
public class SMVerticalList : MonoBehaviour
{
	public delegate void CreateItemDelegate(GameObject itemGO, int index, SMVerticalListItem item, SMVerticalListItem lastItem);

	public CreateItemDelegate OnCreateItem = (itemGO, index, item, lastItem) => {};

	public UIScrollView mListScrollView;

	private SMVerticalListInfo mInfo;
	private List<SMVerticalListItem> mItems;
	private GameObject mList;
	private GameObject mScrollBar;
	private Action mMadeCallBack;

	/// <summary>
	/// リスト作成. The list sits at (posX, posY) scaled by the info's scale, with its panel at depth.
	/// There is no touch input in this build, so the scrolling settings (resetPosition, centerOnItem,
	/// loop) are kept by nothing.
	/// </summary>
	public static SMVerticalList Make(GameObject parent, MonoBehaviour owner, SMVerticalListInfo info, List<SMVerticalListItem> items,
		float posX, float posY, int depth, bool showScrollBar, UIScrollView.Movement movement,
		bool resetPosition, bool centerOnItem, bool loop, Action madeCallBack)
	{
		SMVerticalList list = Util.CreateGameObject("SMVerticalList", parent).AddComponent<SMVerticalList>();
		list.transform.localPosition = new Vector3(posX, posY, 0.0f);
		list.transform.localScale = new Vector3(info.mScaleX, info.mScaleY, 1.0f);
		list.mInfo = info;
		list.mItems = items;
		list.mMadeCallBack = madeCallBack;

		GameObject listParent = Util.CreateGameObject("ListParentObject", list.gameObject);
		list.mList = Util.CreateGameObject("List", listParent);
		UIPanel panel = list.mList.AddComponent<UIPanel>();
		panel.depth = depth;
		panel.sortingOrder = depth;
		list.mListScrollView = list.mList.AddComponent<UIScrollView>();
		list.mListScrollView.movement = movement;

		list.mScrollBar = Util.CreateGameObject("ScrollBar", list.gameObject);
		list.mScrollBar.SetActive(showScrollBar);
		return list;
	}

	void Start()
	{
		SMVerticalListItem lastItem = null;
		for (int i = 0; i < mItems.Count; i++)
		{
			// Items run left to right, then top to bottom, from the top of the list.
			GameObject itemGO = Util.CreateGameObject("Item" + i, mList);
			float x = (i % mInfo.mColumn - (mInfo.mColumn - 1) / 2.0f) * mInfo.mItemWidth;
			float y = mInfo.mHeight / 2.0f - mInfo.mItemHeight * (i / mInfo.mColumn + 0.5f);
			itemGO.transform.localPosition = new Vector3(x, y, 0.0f);
			OnCreateItem(itemGO, i, mItems[i], lastItem);
			lastItem = mItems[i];
		}

		if (mMadeCallBack != null)
		{
			mMadeCallBack();
		}
	}

	/// <summary>
	/// スクロールバー位置.
	/// </summary>
	public void SetScrollBarPosition(Vector3 pos)
	{
		mScrollBar.transform.localPosition = pos;
	}
}
