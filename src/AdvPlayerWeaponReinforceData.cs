/// <summary>
/// 武器強化マスターデータ: one enhance step of a weapon, with its reinforce categories (0: none).
/// </summary>
public class AdvPlayerWeaponReinforceData
{
	public int categoryId1;
	public int categoryId2;
}
