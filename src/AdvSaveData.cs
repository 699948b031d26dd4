/// <summary>
/// セーブデータ.
/// </summary>
public class AdvSaveData
{
	public int mEquipWeaponID;		// 装備中の武器
	public int mEquipArmorID;		// 装備中の防具
}
