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

	/// <summary>
	/// スプライト作成.
	/// </summary>
	public static UISprite CreateSprite(string name, GameObject parent, BIJImage atlas)
	{
		UISprite sprite = CreateGameObject(name, parent).AddComponent<UISprite>();
		sprite.atlas = atlas;
		return sprite;
	}

	/// <summary>
	/// 一回再生のパーティクル作成. The particle art at path isn't in the repository: the object
	/// stands in for it for life seconds.
	/// </summary>
	public static GameObject CreateOneShotParticle(string name, string path, GameObject parent, Vector3 pos, Vector3 scale, float life)
	{
		GameObject go = CreateGameObject(name, parent);
		go.transform.localPosition = pos;
		go.transform.localScale = scale;
		go.AddComponent<OneShotParticle>().mLife = life;
		return go;
	}
}
