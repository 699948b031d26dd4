using System;

using UnityEngine;

namespace GutsPuzzle.Dialog.Get3DItem
{
	/// <summary>
	/// 演出付きアイテム取得ダイアログ表示クラスのインタフェース。
	/// </summary>
	public interface IGetDialogModel
	{
		/// <summary>ビュー設定処理</summary>
		void SetView(GameObject view_);
		/// <summary>更新ループ取得処理</summary>
		Func<bool> GetUpdateLoop();

		/// <summary>ビュー作成クラス設定処理</summary>
		void SetViewCreator(IDialogCreator viewCreator_);
	}

}
