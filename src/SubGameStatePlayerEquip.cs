using UnityEngine;

/// <summary>
/// 装備変更画面. It opens the equipment list in Weapon or Armor mode; a push on the list equips the
/// chosen item in the save data.
/// </summary>
public class SubGameStatePlayerEquip
{
	private const int LIST_DEPTH = 10;

	private EquipListGenerator mEquipList = null;
	private NorveDex.EquipmentAll mEquipment = null;

	/// <summary>
	/// 装備リストを開く.
	/// </summary>
	public GameObject OpenEquipList(EquipListGenerator equipList, EquipUtil.EquipMode mode, NorveDex.EquipmentAll equipment, GameObject parent)
	{
		mEquipList = equipList;
		mEquipment = equipment;
		return equipList.Open(mode, equipment, parent, LIST_DEPTH, Vector3.zero, Vector3.one, null, this);
	}

	/// <summary>
	/// 装備を変更できるか: only with another item of the kind to change to.
	/// </summary>
	public bool CheckChangeEnable()
	{
		bool weapon = mEquipList.EquipMode == EquipUtil.EquipMode.Weapon || mEquipList.EquipMode == EquipUtil.EquipMode.WeaponEnhance;
		return (weapon ? mEquipment.weapons.Count : mEquipment.armors.Count) > 1;
	}

	/// <summary>
	/// 武器選択: equips the weapon chosen on the list.
	/// </summary>
	public void OnWeaponSelectPushed()
	{
		GameMain.Instance.mAdvSaveData.mEquipWeaponID = mEquipList.SelectWeapon.item.equipID;
	}

	/// <summary>
	/// 防具選択: equips the armour chosen on the list.
	/// </summary>
	public void OnArmorSelectPushed()
	{
		GameMain.Instance.mAdvSaveData.mEquipArmorID = mEquipList.SelectArmor.item.equipID;
	}
}
