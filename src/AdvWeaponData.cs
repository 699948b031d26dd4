/// <summary>
/// 武器マスターデータ.
/// </summary>
public class AdvWeaponData
{
	public string name;					// 名前
	public string iconKey;				// アイコン
	public int effectiveParamLvUp;		// レベル毎の効果上昇値
	public string description;			// 説明文
}
