namespace GutsPuzzle.Dialog.RankingReward
{
	/// <summary>ランキング報酬受け取りダイアログを開くモード</summary>
	public interface RankingRewardDialogMode
	{
		/// <returns>ダイアログモードの名称</returns>
		string GetName();
		/// <summary>作る</summary>
		void Create();
	}
}
