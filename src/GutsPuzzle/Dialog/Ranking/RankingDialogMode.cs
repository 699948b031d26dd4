namespace GutsPuzzle.Dialog.Ranking
{
	// フェイシャルエフェクトを表示する種類
	public enum EFFECT
	{
		// 何も出ない
		NONE = 0,
		// ランクが上がった時の
		RANKUP = 1,
		// ハイスコアを更新した時の
		HIGHSCORE = 2,
		// ランクが上がった & ハイスコアを更新した時の
		RANKUP_HIGHSCORE = 3
	};

	/// <summary>ランキングダイアログのモード</summary>
	public interface RankingDialogMode
	{
		/// <summary>ダイアログモードの名称を取る</summary>
		string GetName();
		/// <summary>生成前の処理を開始する</summary>
		void Create();
	}
}
