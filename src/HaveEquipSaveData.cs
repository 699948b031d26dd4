/// <summary>
/// 所持装備データ. experience is the total gained; GameMain's mAdvEquipLevelExpList gives the total
/// needed to reach each level, and its length is the highest level.
/// </summary>
public class HaveEquipSaveData
{
	public int level;
	public int experience;
	public int equipID;
	public int delivery_point1;
	public int delivery_point2;
	public int enhancing_num;
	public string description;

	public bool IsMaxLevel()
	{
		return level >= GameMain.Instance.mAdvEquipLevelExpList.Count;
	}

	/// <summary>
	/// 現在レベル内で得た経験値.
	/// </summary>
	public int GetExpInNowLevel()
	{
		return experience - GameMain.Instance.mAdvEquipLevelExpList[level - 1];
	}

	/// <summary>
	/// 次のレベルまでの割合 (0 to 1; 1 at the highest level).
	/// </summary>
	public float GetLevelUpPer()
	{
		if (IsMaxLevel())
		{
			return 1.0f;
		}
		int levelExp = GameMain.Instance.mAdvEquipLevelExpList[level] - GameMain.Instance.mAdvEquipLevelExpList[level - 1];
		return (float)GetExpInNowLevel() / levelExp;
	}

	/// <summary>
	/// 次のレベルまでの残り経験値 (0 at the highest level).
	/// </summary>
	public int GetExpReminder()
	{
		if (IsMaxLevel())
		{
			return 0;
		}
		return GameMain.Instance.mAdvEquipLevelExpList[level] - experience;
	}
}
