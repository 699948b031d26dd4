// The start's job "boss": the board boss (BossGimmick) over a list of turns.
using System;
using System.Linq;
using UnityEngine;

public static partial class Program
{
	/// <summary>
	/// Input for one boss run: the stage handed to BossGimmick.Init, then the turn commands, played
	/// in order.
	/// </summary>
	class BossInput
	{
		public SMStageData stage;
		/// <summary>"count" counts down to the attack; "damage N" hits the boss for N.</summary>
		public string[] turns = new string[0];
	}

	/// <summary>
	/// Builds the gimmick on a new GameObject and prints its state after one frame. Then, for each
	/// turn, it applies the command, runs frames so the board effects can play, and prints the
	/// state again under the turn's text.
	/// </summary>
	static void Boss(BossInput input)
	{
		GameObject go = new GameObject("BossGimmick");
		BossGimmick boss = go.AddComponent<BossGimmick>();
		ISMStageData stage = input.stage;
		// Init takes the stage by ref as ISMStageData, and a ref argument must match the parameter
		// type exactly, so the stage goes through this local; anything Init assigns back stays in
		// the local.
		boss.Init(ref stage);
		boss.OnShuffleTargets = (targets, immediate) =>
			Console.WriteLine("colours picked ({0}): {1}", immediate ? "immediate" : "after the attack", string.Join(", ", targets));
		boss.OnPlaceBrokenWall = (num1, num2, num3) =>
			Console.WriteLine("broken walls placed: {0}, {1}, {2}", num1, num2, num3);

		Engine.RunFrame(FRAME_TIME);
		PrintBoss("start", boss);
		foreach (string turn in input.turns)
		{
			// Any first word other than "damage" runs one countdown step, so "count" and unknown
			// words behave the same; "damage" with no number throws at words[1].
			string[] words = turn.Split(' ');
			if (words[0] == "damage")
			{
				Console.WriteLine("AddDamage({0}): {1}", words[1], boss.AddDamage(int.Parse(words[1])));
			}
			else
			{
				Console.WriteLine("AttackCountDown(1): {0}", boss.AttackCountDown(1));
			}
			// 盤面の演出を待つ間
			RunFrames(() => false, 45);
			PrintBoss(turn, boss);
		}
	}

	static void PrintBoss(string when, BossGimmick boss)
	{
		Transform root = boss.transform;
		PartsChangedSprite count = root.FindChild("Count").GetComponent<PartsChangedSprite>();
		// Each digit part prints its sprite name, or "-" while that UISprite is disabled.
		string digits = string.Join(" ", new[] { "change_002", "change_001", "change_000" }.Select(part =>
		{
			UISprite sprite = count.transform.FindChild(part).GetComponent<UISprite>();
			return part + "=" + (sprite.enabled ? sprite.spriteName : "-");
		}));
		FixedSprite life = root.FindChild("Life").GetComponent<FixedSprite>();
		string gauge = life.transform.FindChild("change_000").GetComponent<UISprite>().spriteName;
		// The death particle is reported only when a child named "Dead" exists under the boss.
		Console.WriteLine("{0}: countdown {1}{2}; life gauge {3} scale {4:0.00}{5}; weak {6}, dead {7}, dying {8}, attack {9}, centre {10}{11}",
			when, digits, count.enabled ? "" : " (hidden)", gauge, life.transform.localScale.x, life.enabled ? "" : " (hidden)",
			boss.IsWeak(), boss.IsDead(), boss.IsDeadBusy(), boss.GetAttackType(), boss.GetCenterPos(),
			root.FindChild("Dead") != null ? "; death particle shown" : "");
	}
}
