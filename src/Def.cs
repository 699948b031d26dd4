using UnityEngine;

/// <summary>
/// ゲーム共通定義.
/// </summary>
public class Def
{
	public const float TILE_SCALE = 1.0f;		// タイルの表示倍率
	public const float TILE_PITCH_H = 72.0f;	// タイルの横間隔
	public const float TILE_PITCH_V = 72.0f;	// タイルの縦間隔

	public static readonly Color DEFAULT_MESSAGE_COLOR = new Color(0.33f, 0.2f, 0.1f);		// 通常の文字色
	public static readonly Color DEFAULT_MESSAGE_COLOR_WHITE = new Color(1.0f, 1.0f, 1.0f);	// 白文字
	public static readonly Color DEFAULT_MESSAGE_COLOR_ORANGE = new Color(1.0f, 0.55f, 0.0f);	// オレンジ文字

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

	/// <summary>
	/// ボスの攻撃.
	/// </summary>
	public enum BOSS_ATTACK
	{
		CHANGE_COLORS = 0,	// 攻撃色を減らす
		SPAWN_PLATE,		// 壊れた壁を置く
	}

	/// <summary>
	/// ボタン画像.
	/// </summary>
	public enum BUTTON_IMAGE
	{
		ORANGE_FRAME = 0,	// オレンジ枠
	}

	/// <summary>
	/// ボタンサイズ (width and height in the name).
	/// </summary>
	public enum BUTTON_SIZE
	{
		W260_H88 = 0,
	}
}
