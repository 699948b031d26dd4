using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ゲーム本体. The boot scene creates it once; scripts reach it through Instance.
/// </summary>
public class GameMain : SingletonMonoBehaviour<GameMain>
{
	private AudioSource mSeOneShot = null;								// チャンネル指定なしのSE
	private Dictionary<int, AudioSource> mSeChannel = new Dictionary<int, AudioSource>();	// チャンネル別のSE

	/// <summary>
	/// SE再生. channel -1 plays the sound over whatever plays; another channel plays it on that
	/// channel's own source, replacing the sound there. loop other than 0 repeats it; source, when
	/// given, plays it instead of the channel's.
	/// </summary>
	public void PlaySe(string key, int channel = -1, float volume = 1.0f, int loop = 0, AudioSource source = null)
	{
		AudioClip clip = ResourceManager.LoadSe(key);

		if (source == null && channel < 0)
		{
			if (mSeOneShot == null)
			{
				mSeOneShot = gameObject.AddComponent<AudioSource>();
			}
			mSeOneShot.PlayOneShot(clip, volume);
			return;
		}

		if (source == null && mSeChannel.TryGetValue(channel, out source) == false)
		{
			source = gameObject.AddComponent<AudioSource>();
			mSeChannel[channel] = source;
		}
		source.clip = clip;
		source.volume = volume;
		source.loop = loop != 0;
		source.Play();
	}
}
