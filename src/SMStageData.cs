/// <summary>
/// ステージデータ.
/// </summary>
public class SMStageData : ISMStageData
{
	public int BossID { get; set; }
	public int BossHP { get; set; }
	/// <summary>
	/// Number of distinct colours the boss picks from the enabled candies below.
	/// </summary>
	public int AttackCandyNum { get; set; }
	/// <summary>
	/// Flags 0 to 5 enable candies CHARACTER0 to CHARACTER5 as choices for the pick.
	/// </summary>
	public bool AttackUseCandy0 { get; set; }
	public bool AttackUseCandy1 { get; set; }
	public bool AttackUseCandy2 { get; set; }
	public bool AttackUseCandy3 { get; set; }
	public bool AttackUseCandy4 { get; set; }
	public bool AttackUseCandy5 { get; set; }
	public Def.BOSS_ATTACK BossAttackPattern { get; set; }
	public int BossAttackParam { get; set; }
	public int BossAttackParam2 { get; set; }
	public int BossAttackParam3 { get; set; }
	/// <summary>
	/// Countdown shown at stage start; BossAttackInterval is the count set again after each attack.
	/// </summary>
	public int BossFirstAttack { get; set; }
	public int BossAttackInterval { get; set; }
}
