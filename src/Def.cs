using UnityEngine;

/// <summary>
/// ゲーム共通定義.
/// </summary>
public class Def
{
	/// <summary>
	/// タイルの種類. CHARACTER0-5 are the six candy colours.
	/// </summary>
	public enum TILE_KIND
	{
		CHARACTER0 = 0,
		CHARACTER1,
		CHARACTER2,
		CHARACTER3,
		CHARACTER4,
		CHARACTER5,
	}

	/// <summary>
	/// タイルの形状.
	/// </summary>
	public enum TILE_FORM
	{
	}
}
