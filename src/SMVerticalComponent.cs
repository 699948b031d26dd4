using UnityEngine;

/// <summary>
/// 縦スクロールリストの項目に付ける情報: the item's index and data.
/// </summary>
public class SMVerticalComponent : MonoBehaviour
{
	public int Index { get; set; }
	public SMVerticalListItem ListItem { get; set; }
}
