// Stand-in for NGUI's widgets (UIWidget, UIBasicSprite, UISprite, UILabel, UIAtlas, UIFont; the
// plug-in can't be had here). Nothing is drawn: a widget holds what it would show.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft,
		Left,
		Center,
	}

	public Pivot pivot = Pivot.Center;
	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;

	/// <summary>
	/// This stub only stores the size; NGUI's version also marks the widget as changed so it is
	/// redrawn.
	/// </summary>
	public void SetDimensions(int w, int h)
	{
		width = w;
		height = h;
	}
}

public class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Filled,
		Advanced,
	}

	public enum FillDirection
	{
		Horizontal,
	}

	public enum AdvancedType
	{
		Tiled,
	}

	public Type type = Type.Simple;
	public FillDirection fillDirection;
	public float fillAmount = 1.0f;
	public AdvancedType leftType;
	public AdvancedType rightType;
	public AdvancedType topType;
	public AdvancedType bottomType;
	public AdvancedType centerType;
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;
}

public class UILabel : UIWidget
{
	public enum Overflow
	{
		ShrinkContent,
	}

	public enum Effect
	{
		None,
		Outline8,
	}

	public UIFont bitmapFont;
	public string text = string.Empty;
	public int fontSize = 16;
	public Overflow overflowMethod = Overflow.ShrinkContent;
	public Effect effectStyle = Effect.None;
	public Vector2 effectDistance = new Vector2(1, 1);
}

public class UIAtlas : Object
{
}

public class UIFont : Object
{
}
