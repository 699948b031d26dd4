/// <summary>
/// 防具強化マスターデータ: one enhance step of an armour, with its reinforce categories (0: none).
/// </summary>
public class AdvPlayerArmorReinforceData
{
	public int categoryId1;
	public int categoryId2;
}
