using UnityEngine;

/// <summary>
/// 汎用処理.
/// </summary>
public static class Util
{
	/// <summary>
	/// 子ゲームオブジェクト作成. The new object sits at the parent's origin.
	/// </summary>
	public static GameObject CreateGameObject(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}
}
