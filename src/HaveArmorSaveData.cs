/// <summary>
/// 所持防具データ.
/// </summary>
public class HaveArmorSaveData : HaveEquipSaveData
{
	/// <summary>
	/// Armor master data for this save entry.
	/// </summary>
	public AdvArmorData ArmorData
	{
		// Looks up equipID in GameMain's armor dictionary on every read; nothing is cached.
		get { return GameMain.Instance.mAdvArmorDataDict[equipID]; }
	}
}
