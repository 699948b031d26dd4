using UnityEngine;

/// <summary>
/// リソース読み込み. The game's art and sound aren't in this repository: each load gives a blank
/// placeholder named by its key.
/// </summary>
public static class ResourceManager
{
	public static ResImage LoadImage(string key)
	{
		return new ResImage { Image = new BIJImage { name = key } };
	}

	/// <summary>
	/// The placeholder animation lasts one second (30 frames at 30 fps).
	/// </summary>
	public static ResSsAnimation LoadSsAnimation(string key)
	{
		return new ResSsAnimation { SsAnime = new SsAnimation { name = key, FPS = 30, EndFrame = 29 } };
	}

	public static AudioClip LoadSe(string key)
	{
		return new AudioClip { name = key };
	}
}
