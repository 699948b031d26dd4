using UnityEngine;

/// <summary>
/// パーツ差し替えアニメ. Plays an animation whose named parts each show a sprite of Atlas; a part's
/// sprite "null" shows nothing. Each part is a child object of that name holding its UISprite.
/// </summary>
public class PartsChangedSprite : SsSprite
{
	public BIJImage Atlas { get; set; }

	/// <summary>
	/// アニメ変更. The animation loops; the parts not named keep their sprites.
	/// </summary>
	public void ChangeAnime(string key, CHANGE_PART_INFO[] info)
	{
		Animation = ResourceManager.LoadSsAnimation(key).SsAnime;
		for (int i = 0; i < info.Length; i++)
		{
			ChangePart(info[i]);
		}
		ResetAnimationStatus();
		PlayCount = 0;
		Play();
	}

	/// <summary>
	/// パーツのスプライト差し替え.
	/// </summary>
	protected void ChangePart(CHANGE_PART_INFO info)
	{
		Transform part = transform.FindChild(info.partName);
		UISprite sprite = part != null ? part.GetComponent<UISprite>() : Util.CreateSprite(info.partName, gameObject, Atlas);
		sprite.atlas = Atlas;
		sprite.spriteName = info.spriteName;
		sprite.enabled = info.spriteName != "null";
		if (info.enableOffset)
		{
			sprite.transform.localPosition = info.centerOffset;
		}
	}
}
