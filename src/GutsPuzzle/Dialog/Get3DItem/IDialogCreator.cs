using UnityEngine;

namespace GutsPuzzle.Dialog.Get3DItem
{
	/// <summary>
	/// 指定のデータをもとに取得ダイアログを作成するクラスの
	/// インタフェース
	/// </summary>
	public interface IDialogCreator
	{
		/// <summary>指定のデータをもとに取得ダイアログを作成します</summary>
		/// <typeparam name="T">ダイアログに渡すデータの型</typeparam>
		/// <param name="_objname">作成するダイアログのオブジェクト名</param>
		/// <param name="_parent">描画する親に指定するキャンバス</param>
		/// <param name="_pos">生成位置</param>
		/// <param name="_data">ダイアログに渡すデータ</param>
		/// <returns>作成した取得ダイアログ</returns>
		IGetDialog Create<T>(
			string _objname,
			GameObject _parent,
			Vector3 _pos,
			T _data);
	}

}
