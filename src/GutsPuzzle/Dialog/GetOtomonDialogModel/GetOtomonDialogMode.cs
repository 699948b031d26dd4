namespace GutsPuzzle.Dialog.GetOtomonDialogModel
{
	/// <summary>「眷属を装備しました」ダイアログを開くモード</summary>
	public interface GetOtomonDialogMode
	{
		/// <returns>ダイアログモードの名称</returns>
		string GetName();
		/// <summary>作る</summary>
		void Create();
		/// <summary>クリアする</summary>
		void Clear();
	}
}
