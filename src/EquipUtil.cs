using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装備関連の汎用処理.
/// </summary>
public static class EquipUtil
{
	/// <summary>
	/// 装備リストのモード.
	/// </summary>
	public enum EquipMode
	{
		Weapon = 0,		// 武器変更
		WeaponEnhance,	// 武器強化
		Armor,			// 防具変更
		ArmorEnhance,	// 防具強化
	}

	/// <summary>
	/// 最大強化か: there is no enhance step after enhancingNum.
	/// </summary>
	public static bool IsMaxEnhance(EquipMode mode, int equipID, int enhancingNum)
	{
		if (mode == EquipMode.Weapon || mode == EquipMode.WeaponEnhance)
		{
			return GetWeaponReinforceData(equipID, enhancingNum + 1) == null;
		}
		return GetArmorReinforceData(equipID, enhancingNum + 1) == null;
	}

	/// <summary>
	/// 装備アイコン作成.
	/// </summary>
	public static UISprite CreateIcon(string iconKey, GameObject parent, int depth, Vector3 pos, BIJImage atlas)
	{
		UISprite icon = Util.CreateSprite("Icon", parent, atlas);
		Util.SetSpriteInfo(icon, iconKey, depth, pos, Vector3.one, false, UIWidget.Pivot.Center);
		return icon;
	}

	/// <summary>
	/// 強化段階付きの武器名 ("name+2"; the plain name before any enhance).
	/// </summary>
	public static string GetWeaponEnhanceName(HaveWeaponSaveData data)
	{
		return EnhanceName(data.WeaponData.name, data.enhancing_num);
	}

	/// <summary>
	/// 強化段階付きの防具名.
	/// </summary>
	public static string GetArmorEnhanceName(HaveArmorSaveData data)
	{
		return EnhanceName(data.ArmorData.name, data.enhancing_num);
	}

	private static string EnhanceName(string name, int enhancingNum)
	{
		return enhancingNum > 0 ? name + "+" + enhancingNum : name;
	}

	/// <summary>
	/// 強化段階enhancingNumのデータ; null when the equipment has no such step.
	/// </summary>
	public static AdvPlayerWeaponReinforceData GetWeaponReinforceData(int equipID, int enhancingNum)
	{
		return ReinforceStep(GameMain.Instance.mAdvPlayerWeaponReinforceDataDict, equipID, enhancingNum);
	}

	/// <summary>
	/// 強化段階enhancingNumのデータ; null when the equipment has no such step.
	/// </summary>
	public static AdvPlayerArmorReinforceData GetArmorReinforceData(int equipID, int enhancingNum)
	{
		return ReinforceStep(GameMain.Instance.mAdvPlayerArmorReinforceDataDict, equipID, enhancingNum);
	}

	private static T ReinforceStep<T>(Dictionary<int, List<T>> reinforceDataDict, int equipID, int enhancingNum) where T : class
	{
		List<T> steps;
		if (reinforceDataDict.TryGetValue(equipID, out steps) && enhancingNum < steps.Count)
		{
			return steps[enhancingNum];
		}
		return null;
	}
}
