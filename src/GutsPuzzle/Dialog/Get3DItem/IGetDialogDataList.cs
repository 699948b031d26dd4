namespace GutsPuzzle.Dialog.Get3DItem
{
	/// <summary>
	/// 演出付きアイテム取得ダイアログで
	/// 表示するデータクラスが管理しているデータを
	/// 渡すためのインターフェイス
	/// </summary>
	public interface IGetDialogDataList
	{
		/// <summary>次のデータがあるかを返します</summary>
		bool HasNext();
	}
}
