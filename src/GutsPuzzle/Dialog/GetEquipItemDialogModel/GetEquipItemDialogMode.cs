namespace GutsPuzzle.Dialog.GetEquipItemDialogModel
{
	/// <summary>装備アイテム取得ダイアログを開くモード</summary>
	public interface GetEquipItemDialogMode
	{
		/// <returns>ダイアログモードの名称</returns>
		string GetName();
		/// <summary>作る</summary>
		void Create();
		/// <summary>クリアする</summary>
		void Clear();
	}
}
