// The start's job "equip": the equipment list screen (EquipListGenerator) with the master data,
// the save data and the server's equipment list, and the user's pushes on its boards.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public static partial class Program
{
	/// <summary>
	/// Everything one run needs: the master tables and save data put on GameMain, the enhance flag,
	/// the server's equipment list as raw JSON, the list mode and the actions to play.
	/// </summary>
	class EquipInput
	{
		public EquipMaster master = new EquipMaster();
		public AdvSaveData save = new AdvSaveData();
		public bool isEquipEnhance;
		/// <summary>The server's NorveDex.EquipmentAll, with the server's field names.</summary>
		public JsonElement equipment;
		public EquipUtil.EquipMode mode;
		/// <summary>"push N" pushes board N; "enhance P1 P2 N" hands the selected item the server's
		/// delivery points and enhancing_num after an enhance, and reloads the list.</summary>
		public string[] actions = new string[0];
	}

	/// <summary>
	/// Master tables keyed by id, handed to GameMain before the list opens; the reinforce tables
	/// hold a list of entries per id.
	/// </summary>
	class EquipMaster
	{
		public Dictionary<int, AdvWeaponData> weapons = new Dictionary<int, AdvWeaponData>();
		public Dictionary<int, AdvArmorData> armors = new Dictionary<int, AdvArmorData>();
		public Dictionary<int, List<AdvPlayerWeaponReinforceData>> weaponReinforce = new Dictionary<int, List<AdvPlayerWeaponReinforceData>>();
		public Dictionary<int, List<AdvPlayerArmorReinforceData>> armorReinforce = new Dictionary<int, List<AdvPlayerArmorReinforceData>>();
		public List<int> levelExp = new List<int>();
	}

	/// <summary>
	/// Loads the tables into GameMain, opens the list in the given mode, runs one frame, then
	/// prints every board's widgets and the selection. Each action is followed by one frame and
	/// another selection print.
	/// </summary>
	static void Equip(EquipInput input)
	{
		// 起動時に読み込むマスターデータとセーブデータ
		GameMain game = GameMain.Instance;
		game.mAdvWeaponDataDict = input.master.weapons;
		game.mAdvArmorDataDict = input.master.armors;
		game.mAdvPlayerWeaponReinforceDataDict = input.master.weaponReinforce;
		game.mAdvPlayerArmorReinforceDataDict = input.master.armorReinforce;
		game.mAdvEquipLevelExpList = input.master.levelExp;
		game.mAdvSaveData = input.save;
		game.IsEquipEnhance = input.isEquipEnhance;
		// JsonOptions decides how the server's field names map onto NorveDex.EquipmentAll.
		NorveDex.EquipmentAll equipment = input.equipment.Deserialize<NorveDex.EquipmentAll>(JsonOptions);

		GameObject screen = new GameObject("EquipScreen");
		EquipListGenerator list = screen.AddComponent<EquipListGenerator>();
		GameObject listGO;
		// Weapon and Armor modes open through SubGameStatePlayerEquip.OpenEquipList. Every other
		// mode opens the list directly, with an onPushed callback that prints the selected board.
		if (input.mode == EquipUtil.EquipMode.Weapon || input.mode == EquipUtil.EquipMode.Armor)
		{
			// 装備変更画面
			listGO = new SubGameStatePlayerEquip().OpenEquipList(list, input.mode, equipment, screen);
		}
		else
		{
			// 装備強化ダイアログ
			listGO = list.Open(input.mode, equipment, screen, 10, Vector3.zero, Vector3.one, () => Console.WriteLine("onPushed: board {0}", list.SelectIndex));
		}
		Engine.RunFrame(FRAME_TIME);

		// Boards are the children under this path, and a board number in the actions is the child
		// index here.
		Transform items = listGO.transform.FindChild("SMVerticalList/ListParentObject/List");
		for (int i = 0; i < items.childCount; i++)
		{
			Console.WriteLine("board {0}:", i);
			PrintWidgets(items.GetChild(i), "  ");
		}
		PrintSelection(list, items);

		foreach (string action in input.actions)
		{
			string[] words = action.Split(' ');
			Console.WriteLine(action);
			if (words[0] == "push")
			{
				// 指が触れられるのは当たり判定のあるボードだけ
				GameObject board = items.GetChild(int.Parse(words[1])).FindChild("ItemBase").gameObject;
				BoxCollider collider = board.GetComponent<BoxCollider>();
				// A board whose collider is disabled or has zero size is reported and skipped
				// instead of clicked.
				if (collider.enabled && collider.size != Vector3.zero)
				{
					board.SendMessage("OnClick");
				}
				else
				{
					Console.WriteLine("  board {0} takes no touch", words[1]);
				}
			}
			else if (words[0] == "enhance")
			{
				// words[1..] holds P1, P2 and N in that order; fewer than three numbers throws
				// when points[2] is read.
				int[] points = Array.ConvertAll(words[1..], int.Parse);
				// With no weapon selected, the values go to the armour sync whether or not an
				// armour is selected.
				if (list.SelectWeapon != null)
				{
					list.SyncSelectedWeaponEnhanceData(new NorveDex.EquipmentWeapon { delivery_point1 = points[0], delivery_point2 = points[1], enhancing_num = points[2] });
				}
				else
				{
					list.SyncSelectedArmorEnhanceData(new NorveDex.EquipmentArmor { delivery_point1 = points[0], delivery_point2 = points[1], enhancing_num = points[2] });
				}
				// Reload runs before the print, so the selected board shows the synced points.
				list.Reload();
				PrintWidgets(items.GetChild(list.SelectIndex), "  ");
			}
			Engine.RunFrame(FRAME_TIME);
			PrintSelection(list, items);
		}
	}

	/// <summary>
	/// A board counts as lit when its ItemBase sprite shows "Gui_bar01_bg03". Several boards can be
	/// lit at once, and "none" prints when no board is.
	/// </summary>
	static void PrintSelection(EquipListGenerator list, Transform items)
	{
		List<int> lit = new List<int>();
		for (int i = 0; i < items.childCount; i++)
		{
			if (items.GetChild(i).FindChild("ItemBase").GetComponent<UISprite>().spriteName == "Gui_bar01_bg03")
			{
				lit.Add(i);
			}
		}
		// The equipped ids come from the save data object assigned to GameMain in Equip.
		AdvSaveData save = GameMain.Instance.mAdvSaveData;
		Console.WriteLine("  lit board {0}; selected board {1}, categories {2}; equipped weapon {3}, armour {4}",
			lit.Count > 0 ? string.Join(", ", lit) : "none", list.SelectIndex, list.SelectedCategoryCount, save.mEquipWeaponID, save.mEquipArmorID);
	}

	/// <summary>Prints each object under parent with the label's text or the sprite's name it shows.</summary>
	static void PrintWidgets(Transform parent, string indent)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			GameObject go = parent.GetChild(i).gameObject;
			UILabel label = go.GetComponent<UILabel>();
			UISprite sprite = go.GetComponent<UISprite>();
			// A label prints its text in quotes with newlines escaped. A sprite prints its name,
			// plus the fill amount when it is Filled. Anything else prints empty.
			string shows = label != null ? "\"" + label.text.Replace("\n", "\\n") + "\""
				: sprite != null ? sprite.spriteName + (sprite.type == UIBasicSprite.Type.Filled ? string.Format(" fill {0:0.00}", sprite.fillAmount) : "")
				: "";
			// Hidden covers an inactive object and a disabled label or sprite.
			bool hidden = go.activeInHierarchy == false || (label != null && label.enabled == false) || (sprite != null && sprite.enabled == false);
			Console.WriteLine("{0}{1}: {2}{3}", indent, go.name, shows, hidden ? " (hidden)" : "");
			// Recurses depth first, two more spaces per level, so every descendant is printed.
			PrintWidgets(go.transform, indent + "  ");
		}
	}
}
