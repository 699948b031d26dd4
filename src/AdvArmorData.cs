/// <summary>
/// 防具マスターデータ.
/// </summary>
public class AdvArmorData
{
	public string name;					// 名前
	public int effectiveParamLvUp;		// レベル毎の効果上昇値
	public string description;			// 説明文
}
