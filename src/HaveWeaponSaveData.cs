/// <summary>
/// 所持武器データ.
/// </summary>
public class HaveWeaponSaveData : HaveEquipSaveData
{
	/// <summary>
	/// Weapon master data for this save entry.
	/// </summary>
	public AdvWeaponData WeaponData
	{
		// Looks up equipID in GameMain's weapon dictionary on every read; nothing is cached.
		get { return GameMain.Instance.mAdvWeaponDataDict[equipID]; }
	}
}
