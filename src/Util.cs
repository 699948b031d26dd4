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

	/// <summary>
	/// スプライト設定. The placeholder atlas has no sprite sizes, so pixelPerfect keeps the size.
	/// </summary>
	public static void SetSpriteInfo(UISprite sprite, string spriteName, int depth, Vector3 pos, Vector3 scale, bool pixelPerfect, UIWidget.Pivot pivot)
	{
		sprite.depth = depth;
		sprite.pivot = pivot;
		sprite.transform.localPosition = pos;
		SetSpriteImageName(sprite, spriteName, scale, pixelPerfect);
	}

	/// <summary>
	/// スプライト画像変更.
	/// </summary>
	public static void SetSpriteImageName(UISprite sprite, string spriteName, Vector3 scale, bool pixelPerfect)
	{
		sprite.spriteName = spriteName;
		sprite.transform.localScale = scale;
	}

	/// <summary>
	/// ラベル作成.
	/// </summary>
	public static UILabel CreateLabel(string name, GameObject parent, UIFont font)
	{
		UILabel label = CreateGameObject(name, parent).AddComponent<UILabel>();
		label.bitmapFont = font;
		return label;
	}

	/// <summary>
	/// ラベル設定. A width or height of 0 keeps the label's own.
	/// </summary>
	public static void SetLabelInfo(UILabel label, string text, int depth, Vector3 pos, int fontSize, int width, int height, UIWidget.Pivot pivot)
	{
		label.text = text;
		label.depth = depth;
		label.transform.localPosition = pos;
		label.fontSize = fontSize;
		label.SetDimensions(width > 0 ? width : label.width, height > 0 ? height : label.height);
		label.pivot = pivot;
	}

	public static void SetLabelText(UILabel label, string text)
	{
		label.text = text;
	}

	/// <summary>
	/// 画像ボタン作成: a sprite that takes touches (BoxCollider) and a UIButton.
	/// </summary>
	public static UIButton CreateJellyImageButton(string name, GameObject parent, BIJImage atlas)
	{
		GameObject go = CreateSprite(name, parent, atlas).gameObject;
		go.AddComponent<BoxCollider>();
		return go.AddComponent<UIButton>();
	}

	/// <summary>
	/// 画像ボタン設定: the sprites for normal, hover and pressed; the normal one shows.
	/// </summary>
	public static void SetImageButtonInfo(UIButton button, string normal, string hover, string pressed, int depth, Vector3 pos, Vector3 scale)
	{
		button.normalSprite = normal;
		button.hoverSprite = hover;
		button.pressedSprite = pressed;
		SetSpriteInfo(button.GetComponent<UISprite>(), normal, depth, pos, scale, false, UIWidget.Pivot.Center);
	}

	/// <summary>
	/// ボタンの押下通知先設定: the trigger sends method to target with the button's object. An empty
	/// method only sets the target and trigger; the method bound before stays.
	/// </summary>
	public static void AddImageButtonMessage(UIButton button, MonoBehaviour target, string method, UIButtonMessage.Trigger trigger)
	{
		UIButtonMessage message = button.GetComponent<UIButtonMessage>();
		if (message == null)
		{
			message = button.gameObject.AddComponent<UIButtonMessage>();
		}
		message.target = target.gameObject;
		message.trigger = trigger;
		if (string.IsNullOrEmpty(method) == false)
		{
			message.functionName = method;
		}
	}

	/// <summary>
	/// 文字付き画像ボタン作成. The caption is the child "(name)Label".
	/// </summary>
	public static UIImageTextButton CreateJellyImageTextButton(string name, GameObject parent, BIJImage atlas)
	{
		UIButton button = CreateJellyImageButton(name, parent, atlas);
		CreateLabel(name + "Label", button.gameObject, GameMain.LoadFont());
		return button.gameObject.AddComponent<UIImageTextButton>();
	}

	/// <summary>
	/// 文字付き画像ボタン設定.
	/// </summary>
	public static void SetImageTextButtonInfo(UIImageTextButton button, Def.BUTTON_IMAGE image, Def.BUTTON_SIZE size, string text, int depth, Vector3 pos, Vector3 scale)
	{
		// ORANGE_FRAME shows "button_orange_frame"; W260_H88 is 260 x 88.
		string spriteName = "button_" + image.ToString().ToLower();
		string[] widthHeight = size.ToString().Split('_');
		SetImageButtonInfo(button.GetComponent<UIButton>(), spriteName, spriteName, spriteName, depth, pos, scale);
		UILabel label = button.transform.FindChild(button.gameObject.name + "Label").GetComponent<UILabel>();
		SetLabelInfo(label, text, depth + 1, Vector3.zero, label.fontSize, 0, 0, UIWidget.Pivot.Center);
		SetImageTextButtonTypeWH(button, UIBasicSprite.Type.Sliced, int.Parse(widthHeight[0].Substring(1)), int.Parse(widthHeight[1].Substring(1)));
	}

	/// <summary>
	/// 文字付き画像ボタンの種類と大きさ: the sprite and its touch area.
	/// </summary>
	public static void SetImageTextButtonTypeWH(UIImageTextButton button, UIBasicSprite.Type type, int width, int height)
	{
		UISprite sprite = button.GetComponent<UISprite>();
		sprite.type = type;
		sprite.SetDimensions(width, height);
		button.GetComponent<BoxCollider>().size = new Vector3(width, height);
	}
}
