namespace GutsPuzzle.Dialog.Get3DItem
{
	/// <summary>演出付きアイテム取得ダイアログ</summary>
	public interface IGetDialog
	{
	}
}
