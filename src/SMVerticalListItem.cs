/// <summary>
/// 縦スクロールリストの項目データ: a list's own item classes derive from it.
/// </summary>
public class SMVerticalListItem
{
}
