using UnityEngine;

/// <summary>
/// 一枚絵スプライト: the animation named at Init with its one part showing one sprite of the atlas.
/// </summary>
public class FixedSprite : PartsChangedSprite
{
	private const string PART_NAME = "change_000";

	public void Init(string animeKey, string spriteName, Vector3 localPos, BIJImage atlas)
	{
		Atlas = atlas;
		transform.localPosition = localPos;
		ChangeAnime(animeKey, new CHANGE_PART_INFO[] { Part(spriteName) });
	}

	/// <summary>
	/// スプライト変更. The animation goes on playing.
	/// </summary>
	public void ChangeSprite(string spriteName)
	{
		ChangePart(Part(spriteName));
	}

	private static CHANGE_PART_INFO Part(string spriteName)
	{
		CHANGE_PART_INFO info = new CHANGE_PART_INFO();
		info.partName = PART_NAME;
		info.spriteName = spriteName;
		return info;
	}
}
