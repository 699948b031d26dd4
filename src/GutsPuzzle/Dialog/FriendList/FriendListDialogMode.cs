namespace GutsPuzzle.Dialog.FriendList
{
	/// <summary>フレンドリストダイアログのモード</summary>
	public interface FriendListDialogMode
	{
		/// <summary>作る</summary>
		void Create();
	}
}
