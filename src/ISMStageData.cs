/// <summary>
/// ステージデータ (read only): the board boss's settings among them.
/// </summary>
public interface ISMStageData
{
	int BossID { get; }				// ボスの種類 (0 or 1)
	int BossHP { get; }				// ボスの体力
	int AttackCandyNum { get; }		// 攻撃対象の色数
	bool AttackUseCandy0 { get; }	// 攻撃対象に使う色
	bool AttackUseCandy1 { get; }
	bool AttackUseCandy2 { get; }
	bool AttackUseCandy3 { get; }
	bool AttackUseCandy4 { get; }
	bool AttackUseCandy5 { get; }
	Def.BOSS_ATTACK BossAttackPattern { get; }	// 攻撃内容
	int BossAttackParam { get; }	// 攻撃のパラメータ
	int BossAttackParam2 { get; }
	int BossAttackParam3 { get; }
	int BossFirstAttack { get; }	// 最初の攻撃までのターン数
	int BossAttackInterval { get; }	// 2回目以降の攻撃間隔
}
