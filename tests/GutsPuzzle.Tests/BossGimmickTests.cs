/*
 * Drives a BossGimmick built from an SMStageData through Scene frames, recording its
 * OnShuffleTargets and OnPlaceBrokenWall calls in the lists below. It reads the countdown digits
 * and life gauge back from named child sprites. xUnit makes a new instance of this class for each
 * test, so the lists start empty every time. The tests cover the countdown and attack cycle for
 * both attack kinds, colour picks that never drop below one, damage to the gauge, and death.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BossGimmickTests
{
	/// <summary>
	/// Colour sets passed to OnShuffleTargets, in call order; mImmediate holds the matching
	/// immediate flag at the same index.
	/// </summary>
	private readonly List<Def.TILE_KIND[]> mPicks = new List<Def.TILE_KIND[]>();
	private readonly List<bool> mImmediate = new List<bool>();
	/// <summary>
	/// Arguments of each OnPlaceBrokenWall call, stored as a three-element array.
	/// </summary>
	private readonly List<int[]> mWalls = new List<int[]>();

	/// <summary>
	/// Enables candies 0, 2, 3 and 5 and sets attack params 2, 3 and 4. The first shuffle only
	/// comes on the first frame, so the handlers set after Init still see it.
	/// </summary>
	private BossGimmick MakeBoss(Def.BOSS_ATTACK pattern, int candyNum, int firstAttack = 2, int interval = 12)
	{
		ISMStageData stage = new SMStageData
		{
			BossID = 1, BossHP = 100, AttackCandyNum = candyNum,
			AttackUseCandy0 = true, AttackUseCandy2 = true, AttackUseCandy3 = true, AttackUseCandy5 = true,
			BossAttackPattern = pattern, BossAttackParam = 2, BossAttackParam2 = 3, BossAttackParam3 = 4,
			BossFirstAttack = firstAttack, BossAttackInterval = interval,
		};
		BossGimmick boss = new GameObject("BossGimmick").AddComponent<BossGimmick>();
		boss.Init(ref stage);
		boss.OnShuffleTargets = (targets, immediate) => { mPicks.Add(targets); mImmediate.Add(immediate); };
		boss.OnPlaceBrokenWall = (a, b, c) => mWalls.Add(new[] { a, b, c });
		return boss;
	}

	/// <summary>
	/// Gives a count digit's sprite name, or null when that digit's sprite is disabled, so a hidden
	/// leading digit reads as null.
	/// </summary>
	private static string Digit(BossGimmick boss, string part)
	{
		UISprite sprite = boss.transform.FindChild("Count/" + part).GetComponent<UISprite>();
		return sprite.enabled ? sprite.spriteName : null;
	}

	private static UISprite LifeGauge(BossGimmick boss)
	{
		return boss.transform.FindChild("Life/change_000").GetComponent<UISprite>();
	}

	[Fact]
	public void CountingDownToZeroAttacksThenDropsAColourAndRestartsTheCount()
	{
		using (Scene scene = new Scene())
		{
			// Candy count 3 and first attack 2: the count shows combo2, and the first frame picks
			// three distinct colours from the four enabled candies, flagged immediate.
			BossGimmick boss = MakeBoss(Def.BOSS_ATTACK.CHANGE_COLORS, 3);
			Assert.Equal("combo2", Digit(boss, "change_000"));
			scene.RunFrames(1);
			Assert.Single(mPicks);
			Assert.True(mImmediate[0]);
			Assert.Equal(3, new HashSet<Def.TILE_KIND>(mPicks[0]).Count);
			Assert.Subset(new HashSet<Def.TILE_KIND> { Def.TILE_KIND.CHARACTER0, Def.TILE_KIND.CHARACTER2, Def.TILE_KIND.CHARACTER3, Def.TILE_KIND.CHARACTER5 }, new HashSet<Def.TILE_KIND>(mPicks[0]));

			// Steps of 1 take the count from 2 to 1 to 0; only the step that reaches zero returns
			// true, and it plays the attack sound once.
			Assert.False(boss.AttackCountDown(1));
			Assert.Equal("combo1", Digit(boss, "change_000"));
			Assert.True(boss.AttackCountDown(1));
			Assert.Equal("combo0", Digit(boss, "change_000"));
			Assert.Equal(1, scene.CountSe("SE_BOSS_ATTACK"));
			scene.RunFrames(10);
			Assert.False(boss.AttackCountDown(1));	// the attack is still playing
			Assert.Single(mPicks);

			// When the attack ends, a second pick arrives, not immediate, with one colour fewer (3
			// to 2). The count restarts at interval 12, shown in two slots with the first slot
			// hidden. CHANGE_COLORS places no walls.
			scene.RunFrames(30);
			Assert.Equal(2, mPicks.Count);
			Assert.False(mImmediate[1]);
			Assert.Equal(2, mPicks[1].Length);
			Assert.Null(Digit(boss, "change_000"));
			Assert.Equal("combo2", Digit(boss, "change_001"));
			Assert.Equal("combo1", Digit(boss, "change_002"));
			Assert.Empty(mWalls);
		}
	}

	[Fact]
	public void SpawnPlatePlacesWallsEvenWhenHitMidAttackAndColoursNeverDropBelowOne()
	{
		using (Scene scene = new Scene())
		{
			// SPAWN_PLATE with first attack 1 and interval 3, so a single step of 1 starts the
			// attack.
			BossGimmick walls = MakeBoss(Def.BOSS_ATTACK.SPAWN_PLATE, 2, 1, 3);
			scene.RunFrames(1);
			Assert.True(walls.AttackCountDown(1));
			scene.RunFrames(10);
			Assert.False(walls.AddDamage(10));	// a hit while the attack plays lets it finish
			Assert.Equal(1, scene.CountSe("SE_BOSS_DAMAGE"));
			scene.RunFrames(30);
			Assert.Single(mWalls);
			// Walls get BossAttackParam, Param2 and Param3 in that order. The only colour pick is
			// the initial one, and the count restarts at interval 3.
			Assert.Equal(new[] { 2, 3, 4 }, mWalls[0]);
			Assert.Single(mPicks);
			Assert.Equal("combo3", Digit(walls, "change_000"));
			Assert.Equal(Def.BOSS_ATTACK.SPAWN_PLATE, walls.GetAttackType());

			mPicks.Clear();
			// Candy count 1 and interval 1: two attacks give three picks (the initial one plus one
			// per attack), each still holding one colour.
			BossGimmick colours = MakeBoss(Def.BOSS_ATTACK.CHANGE_COLORS, 1, 1, 1);
			scene.RunFrames(1);
			for (int attack = 0; attack < 2; attack++)
			{
				Assert.True(colours.AttackCountDown(1));
				scene.RunFrames(40);
			}
			Assert.Equal(3, mPicks.Count);
			Assert.All(mPicks, pick => Assert.Single(pick));
		}
	}

	[Fact]
	public void DamageShakesTheGaugeAndALethalHitKillsTheBossForGood()
	{
		using (Scene scene = new Scene())
		{
			BossGimmick boss = MakeBoss(Def.BOSS_ATTACK.CHANGE_COLORS, 3);
			scene.RunFrames(1);
			Transform life = boss.transform.FindChild("Life");

			// From HP 100, hits of 40, 10 and 30 leave 60, 50 and 20. The gauge's x scale follows
			// the remaining ratio (0.6 after the first hit), its sprite name changes as HP falls,
			// and IsWeak is true only at 20.
			Assert.False(boss.AddDamage(40));
			Assert.Equal(1, scene.CountSe("SE_BOSS_DAMAGE"));
			scene.RunFrames(1);
			Assert.Equal("gimmick_boss04", LifeGauge(boss).spriteName);
			Assert.Equal(0.6f, life.localScale.x, 3);
			Assert.False(boss.AddDamage(10));
			scene.RunFrames(1);
			Assert.Equal("gimmick_boss06", LifeGauge(boss).spriteName);
			Assert.False(boss.IsWeak());
			Assert.False(boss.AddDamage(30));
			scene.RunFrames(1);
			Assert.Equal("gimmick_boss07", LifeGauge(boss).spriteName);
			Assert.True(boss.IsWeak());

			// The 50 hit exceeds the remaining 20. It returns true, plays the death sound once,
			// disables the gauge and count sprites and adds a Dead child.
			Assert.True(boss.AddDamage(50));
			Assert.True(boss.IsDead());
			Assert.True(boss.IsDeadBusy());
			Assert.Equal(1, scene.CountSe("SE_BOSS_DEAD"));
			Assert.False(life.GetComponent<FixedSprite>().enabled);
			Assert.False(boss.transform.FindChild("Count").GetComponent<PartsChangedSprite>().enabled);
			Assert.NotNull(boss.transform.FindChild("Dead"));

			// After death, hits and countdown steps return false and play no damage sound.
			Assert.False(boss.AddDamage(10));
			Assert.False(boss.AttackCountDown(1));
			Assert.Equal(4, scene.CountSe("SE_BOSS_DAMAGE"));	// the four hits before death, none after
			// After 40 frames the death sequence is done (IsDeadBusy false) and the gauge scale is
			// 0; 120 frames later the Dead child is gone.
			scene.RunFrames(40);
			Assert.True(boss.IsDead());
			Assert.False(boss.IsDeadBusy());
			Assert.Equal(0.0f, life.localScale.x);
			scene.RunFrames(120);
			Assert.Null(boss.transform.FindChild("Dead"));
		}
	}
}
