/*
 * Tests the equipment list screen. SetUpGame fills GameMain with weapon master data, reinforce
 * steps for weapon 101, the level experience table and the equipped weapon ID, and returns owned
 * weapons 101, 102 and 103. A list is opened through SubGameStatePlayerEquip in equip mode or
 * directly in enhance mode, then boards are read and clicked by child path. The tests check the
 * shown text, level bars and the highlight, equipping by click, category counts in enhance mode,
 * and the level arithmetic on HaveWeaponSaveData.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EquipListGeneratorTests
{
	private static NorveDex.EquipmentAll SetUpGame()
	{
		GameMain game = GameMain.Instance;
		foreach (int id in new[] { 101, 102, 103 })
		{
			game.mAdvWeaponDataDict[id] = new AdvWeaponData { name = "W" + id, iconKey = "icon" + id, description = "story" + id };
		}
		// Each entry is a reinforce step for weapon 101. The enhance test shows the step's
		// category IDs set how many bonus categories can be chosen: two at enhancing_num 0, one at
		// 1, none at 2.
		game.mAdvPlayerWeaponReinforceDataDict[101] = new List<AdvPlayerWeaponReinforceData>
		{
			new AdvPlayerWeaponReinforceData { categoryId1 = 1, categoryId2 = 2 },
			new AdvPlayerWeaponReinforceData { categoryId1 = 3 },
			new AdvPlayerWeaponReinforceData(),
		};
		// Cumulative experience per level: level n starts at entry n-1. For example, level 4 runs
		// from 450 to 700, and level 10, the last entry, starts at 3200.
		game.mAdvEquipLevelExpList = new List<int> { 0, 100, 250, 450, 700, 1000, 1400, 1900, 2500, 3200 };
		// Equipping 102 makes board 1 lit when the list opens.
		game.mAdvSaveData.mEquipWeaponID = 102;
		return new NorveDex.EquipmentAll
		{
			weapons = new List<NorveDex.EquipmentWeapon>
			{
				new NorveDex.EquipmentWeapon { weapon_id = 101, lv = 3, exp = 330, description = "bonus101" },
				new NorveDex.EquipmentWeapon { weapon_id = 102, lv = 10, exp = 3200, description = "" },
				new NorveDex.EquipmentWeapon { weapon_id = 103, lv = 2, exp = 100, description = "bonus103" },
			},
			armors = new List<NorveDex.EquipmentArmor>(),
		};
	}

	/// <summary>
	/// Path from the list root to the board at the given index.
	/// </summary>
	private static Transform Board(GameObject list, int index)
	{
		return list.transform.FindChild("SMVerticalList/ListParentObject/List").GetChild(index).FindChild("ItemBase");
	}

	private static string Text(Transform board, string path)
	{
		return board.FindChild(path).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// A board counts as lit when its base sprite is the highlighted background.
	/// </summary>
	private static bool IsLit(GameObject list, int index)
	{
		return Board(list, index).GetComponent<UISprite>().spriteName == "Gui_bar01_bg03";
	}

	[Fact]
	public void PushingABoardEquipsItAndPushingTheLitBoardAgainChangesNothing()
	{
		using (Scene scene = new Scene())
		{
			NorveDex.EquipmentAll equipment = SetUpGame();
			EquipListGenerator list = new GameObject("EquipScreen").AddComponent<EquipListGenerator>();
			GameObject listGO = new SubGameStatePlayerEquip().OpenEquipList(list, EquipUtil.EquipMode.Weapon, equipment, list.gameObject);
			scene.RunFrames(1);

			Transform first = Board(listGO, 0);
			Assert.Equal("W101", Text(first, "EquipNameTxt"));
			Assert.Equal("story101", Text(first, "EquipStoryTxt"));
			Assert.Equal("bonus101", Text(first, "EquipDescTxt"));
			// Weapon 101 is level 3 (250 to 450) with 330 exp: 80 of 200 gives a fill of 0.4 and
			// 120 left. The remaining exp is shown in digit sprites read here from slot 5 down to
			// 0, skipping hidden ones.
			Assert.Equal("3", Text(first, "LvTxt"));
			Assert.Equal(0.4f, first.FindChild("LvBarSpr").GetComponent<UISprite>().fillAmount, 3);
			string digits = "";
			for (int i = 5; i >= 0; i--)
			{
				UISprite digit = first.FindChild("SkillExpSpr_" + i).GetComponent<UISprite>();
				digits += digit.enabled ? digit.spriteName.Substring(11) : "";
			}
			Assert.Equal("120", digits);
			// An empty description shows "No bonus". The level 10 weapon gets a LvMax child.
			// Weapon 103, with 100 exp at the very start of level 2, has a fill of 0.
			Assert.Equal("No bonus", Text(Board(listGO, 1), "EquipDescTxt"));
			Assert.NotNull(Board(listGO, 1).FindChild("LvMax"));
			Assert.Equal(0.0f, Board(listGO, 2).FindChild("LvBarSpr").GetComponent<UISprite>().fillAmount);
			Assert.True(IsLit(listGO, 1));
			Assert.Equal(1, list.SelectIndex);

			// Clicking an unlit board plays SE_POSITIVE, sets the equipped ID and moves the
			// highlight. Clicking the lit board again plays nothing and changes nothing.
			Board(listGO, 0).gameObject.SendMessage("OnClick");
			Assert.Equal(1, scene.CountSe("SE_POSITIVE"));
			Assert.Equal(101, GameMain.Instance.mAdvSaveData.mEquipWeaponID);
			Assert.True(IsLit(listGO, 0));
			Assert.False(IsLit(listGO, 1));

			Board(listGO, 0).gameObject.SendMessage("OnClick");
			Assert.Equal(1, scene.CountSe("SE_POSITIVE"));
			Assert.Equal(101, GameMain.Instance.mAdvSaveData.mEquipWeaponID);
			Assert.True(IsLit(listGO, 0));

			// The restyle of the boards keeps their binding.
			Board(listGO, 2).gameObject.SendMessage("OnClick");
			Assert.Equal(103, GameMain.Instance.mAdvSaveData.mEquipWeaponID);
			Assert.True(IsLit(listGO, 2));
			Assert.False(IsLit(listGO, 0));

			// Close destroys the list object.
			list.Close();
			Assert.True(listGO == null);
		}
	}

	[Fact]
	public void EnhanceModeRewritesTheSelectedBoardAndHidesSelectAtMax()
	{
		using (Scene scene = new Scene())
		{
			NorveDex.EquipmentAll equipment = SetUpGame();
			// With IsEquipEnhance on and enhance mode, the list opens with no board selected (-1).
			GameMain.Instance.IsEquipEnhance = true;
			EquipListGenerator list = new GameObject("EnhanceDialog").AddComponent<EquipListGenerator>();
			int pushed = 0;
			GameObject listGO = list.Open(EquipUtil.EquipMode.WeaponEnhance, equipment, list.gameObject, 10, Vector3.zero, Vector3.one, () => pushed++);
			scene.RunFrames(1);
			Assert.Equal(-1, list.SelectIndex);
			// The enhance description shows both bonus lines, the empty one as "No bonus". Board 2
			// hides its select button and has a zero-size collider.
			Assert.Equal("bonus101\nNo bonus", Text(Board(listGO, 0), "EquipDescTxt"));
			Assert.True(Board(listGO, 0).FindChild("EnhanceMaxTxt/SelectButton").gameObject.activeSelf);
			Assert.False(Board(listGO, 2).FindChild("EnhanceMaxTxt/SelectButton").gameObject.activeSelf);
			Assert.Equal(Vector3.zero, Board(listGO, 2).GetComponent<BoxCollider>().size);

			// Each click on board 0 calls the push callback, even when repeated, and gives two
			// selectable categories. The equipped weapon stays 102.
			Board(listGO, 0).gameObject.SendMessage("OnClick");
			Board(listGO, 0).gameObject.SendMessage("OnClick");
			Assert.Equal(2, pushed);
			Assert.Equal(2, list.SelectedCategoryCount);
			Assert.Equal(102, GameMain.Instance.mAdvSaveData.mEquipWeaponID);

			// Syncing enhancing_num 1 and reloading adds "+1" to the name and switches the
			// description to the story plus numbered bonuses. The category count drops to 1.
			list.SyncSelectedWeaponEnhanceData(new NorveDex.EquipmentWeapon { delivery_point1 = 5, enhancing_num = 1 });
			list.Reload();
			Assert.Equal(1, list.SelectedCategoryCount);
			Assert.Equal("W101+1", Text(Board(listGO, 0), "EquipNameTxt"));
			Assert.Equal("story101\nBonus 1: bonus101\nBonus 2: No bonus", Text(Board(listGO, 0), "EquipDescTxt"));
			Assert.True(Board(listGO, 0).FindChild("EnhanceMaxTxt/SelectButton").gameObject.activeSelf);

			// At enhancing_num 2 the step has no categories, so the select button hides and the
			// collider shrinks to zero.
			list.SyncSelectedWeaponEnhanceData(new NorveDex.EquipmentWeapon { enhancing_num = 2 });
			list.Reload();
			Assert.Equal(0, list.SelectedCategoryCount);
			Assert.False(Board(listGO, 0).FindChild("EnhanceMaxTxt/SelectButton").gameObject.activeSelf);
			Assert.Equal(Vector3.zero, Board(listGO, 0).GetComponent<BoxCollider>().size);
		}
	}

	[Fact]
	public void LevelAndExperienceFollowTheLevelTable()
	{
		using (Scene scene = new Scene())
		{
			SetUpGame();
			// Level 4 at 450 exp is at the start of the level: 0 into it, 0 percent and 250 to go.
			// At 575 it is 125 of 250, so 0.5 with 125 left.
			HaveWeaponSaveData item = new HaveWeaponSaveData { level = 4, experience = 450 };
			Assert.False(item.IsMaxLevel());
			Assert.Equal(0, item.GetExpInNowLevel());
			Assert.Equal(0.0f, item.GetLevelUpPer());
			Assert.Equal(250, item.GetExpReminder());

			item.experience = 575;
			Assert.Equal(125, item.GetExpInNowLevel());
			Assert.Equal(0.5f, item.GetLevelUpPer());
			Assert.Equal(125, item.GetExpReminder());

			// At level 10 the level is the maximum. Exp past 3200 counts as 100 into the level,
			// but the percent is 1 and nothing remains.
			item.level = 10;
			item.experience = 3300;
			Assert.True(item.IsMaxLevel());
			Assert.Equal(100, item.GetExpInNowLevel());
			Assert.Equal(1.0f, item.GetLevelUpPer());
			Assert.Equal(0, item.GetExpReminder());
		}
	}
}
