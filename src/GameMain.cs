using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ゲーム本体. The boot scene creates it once; scripts reach it through Instance.
/// </summary>
public class GameMain : SingletonMonoBehaviour<GameMain>
{
	public AdvSaveData mAdvSaveData = new AdvSaveData();				// セーブデータ

	// マスターデータ
	public Dictionary<int, AdvWeaponData> mAdvWeaponDataDict = new Dictionary<int, AdvWeaponData>();	// 武器 (by id)
	public Dictionary<int, AdvArmorData> mAdvArmorDataDict = new Dictionary<int, AdvArmorData>();		// 防具 (by id)
	// 強化: each equipment id's enhance steps, entry n for enhancing_num n; the last is the highest.
	public Dictionary<int, List<AdvPlayerWeaponReinforceData>> mAdvPlayerWeaponReinforceDataDict = new Dictionary<int, List<AdvPlayerWeaponReinforceData>>();
	public Dictionary<int, List<AdvPlayerArmorReinforceData>> mAdvPlayerArmorReinforceDataDict = new Dictionary<int, List<AdvPlayerArmorReinforceData>>();
	// 装備のレベル: entry n is the total experience that level n + 1 needs (entry 0 is 0).
	public List<int> mAdvEquipLevelExpList = new List<int>();

	public bool IsEquipEnhance = false;		// 装備強化が開放されているか

	private AudioSource mSeOneShot = null;								// チャンネル指定なしのSE
	private Dictionary<int, AudioSource> mSeChannel = new Dictionary<int, AudioSource>();	// チャンネル別のSE

	/// <summary>
	/// フォント読み込み. The game's font isn't in the repository: a blank placeholder.
	/// </summary>
	public static UIFont LoadFont()
	{
		return new UIFont { name = "Font" };
	}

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
