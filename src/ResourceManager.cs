using UnityEngine;

/// <summary>
/// リソース読み込み. The game's art and sound aren't in this repository: each load gives a blank
/// placeholder named by its key.
/// </summary>
public static class ResourceManager
{
	public static AudioClip LoadSe(string key)
	{
		return new AudioClip { name = key };
	}
}
