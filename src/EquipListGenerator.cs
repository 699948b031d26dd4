/*
 * Builds and manages a vertical scroll list of the player's owned weapons or armors, one board per
 * item, used either to choose equipment or to pick an item to enhance. Open copies the server
 * equipment list into list items and, in plain Weapon or Armor mode, preselects the equipped one.
 * It then hands the items to SMVerticalList, whose item callback builds each board's sprites,
 * texts and experience gauge. Board taps reach OnWeaponSelectPushed or OnArmorSelectPushed by
 * method name, update the shared selection fields, and then notify the caller's action and the sub
 * game state. In enhance modes the Sync methods and Reload later rewrite the selected board after
 * an enhancement.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;

public class EquipListGenerator : MonoBehaviour
{
	/// <summary>
	/// 一覧パーツのボードテクスチャ(選択時)
	/// </summary>
	private const string ON_BOARD_IMAGE_NAME = "Gui_bar01_bg03";

	/// <summary>
	/// 一覧パーツのボードテクスチャ(非選択時)
	/// </summary>
	private const string OFF_BOARD_IMAGE_NAME = "Gui_bar01_bg02";

	/// <summary>
	/// ウェポン・アーマー選択後に処理を呼ぶ為の通知先(現状は装備強化Dialog)
	/// </summary>
	private System.Action mOnPushedAction = null;

	#region フィールド変数

	/// <summary>
	/// Position of the selected item, equal to its list item index; -1 means nothing is selected,
	/// which is still the case after Open in the enhance modes until a board is pressed.
	/// </summary>
	private int mSelectIndex = -1;			// 選択インデックス

	/// <summary>
	/// Only one of these is used, depending on mEquipMode; both are null after Open until a
	/// selection is found or pushed, and the properties, Reload and the Sync methods dereference
	/// them without a check.
	/// </summary>
	private WeaponListItem mSelectWeapon;	// 選択武器データ
	private ArmorListItem mSelectArmor;		// 選択防具データ

	#endregion

	#region 所有物リスト変数

	/// <summary>
	/// Created by Open and destroyed by Close; CreateBoardBase reads its scroll view, so boards may
	/// only be built once this field is assigned.
	/// </summary>
	private SMVerticalList mItemList;						// 所有物スクロールリスト
	private UIFont font = null;								// リストのフォント
	private BIJImage atlas = null;							// 汎用アトラス
	/// <summary>
	/// Used only for the filled experience bar image in SetExp.
	/// </summary>
	private BIJImage otomonAtlas = null;					// オトモンアトラス(装備強化の経験値のバー表示に使用)
	private BIJImage charAtlas = null;						// キャラアトラス(背景画像に使用)

	/// <summary>
	/// Board buttons in creation order; the tap handlers index this list with mSelectIndex, so its
	/// order must line up with the item indices.
	/// </summary>
	private List<UIButton> mItemListSpr = new List<UIButton>();		// リスト用背景ボタンリスト

	private GameObject mItemListGo = null;							// ジェネレート先ゲームオブジェクト

	/// <summary>
	/// Items handed to SMVerticalList; each entry is a WeaponListItem or an ArmorListItem according
	/// to the mode, and the casts in the board builders depend on that.
	/// </summary>
	private List<SMVerticalListItem> mItemListItem = new List<SMVerticalListItem>();
																		// リストアイテムリスト
	/// <summary>
	/// サブカテゴリ選択有無
	/// </summary>
	private int mSelectedCategoryCount = 1;

	/// <summary>
	/// 装備モード
	/// </summary>
	private EquipUtil.EquipMode mEquipMode;

	#endregion

	/// <summary>
	/// 選択武器リスト一覧データ
	/// </summary>
	public class WeaponListItem : SMVerticalListItem
	{
		/// <summary>
		/// Position in the server list this item was copied from, also used as the list index and
		/// the selection index.
		/// </summary>
		public int index;
		public HaveWeaponSaveData item;
		/// <summary>
		/// The name and description labels are stored only in enhance modes, so that Reload can
		/// rewrite them later.
		/// </summary>
		public UILabel equipNameText;
		public UILabel equipDescText;
		/// <summary>
		/// Set only in enhance modes: the change button that sits under the max-enhance label.
		/// </summary>
		public GameObject selectButton;
		public UIButton button = null;
	}

	/// <summary>
	/// 選択防具リスト一覧データ
	/// </summary>
	public class ArmorListItem : SMVerticalListItem
	{
		public int index;
		public HaveArmorSaveData item;
		public UILabel equipNameText;
		public UILabel equipDescText;
		public GameObject selectButton;
		public UIButton button = null;
	}

	/// <summary>
	/// SubGameState
	/// </summary>
	private SubGameStatePlayerEquip mSubGameStatePlayerEquip = null;

	/// <summary>
	/// Cached panel sorting order; zero or less means it has not been looked up yet.
	/// </summary>
	private int mSortOrder = 0;

	/// <summary>
	/// Awake
	/// </summary>
	void Awake()
	{
		// Loads the font and three atlases once; Open and the board builders use them, so Awake
		// must have run before Open.
		font = GameMain.LoadFont();
		atlas = ResourceManager.LoadImage("GUTSP_COMMON").Image;
		otomonAtlas = ResourceManager.LoadImage("GUTSP_OTOMON").Image;
		charAtlas = ResourceManager.LoadImage("GUTSP_CHAR_EQUIP").Image;
	}

	/// <summary>
	/// Open
	/// </summary>
	public GameObject Open(EquipUtil.EquipMode mode, NorveDex.EquipmentAll equipList, GameObject parent, int depth, Vector3 localpos, Vector3 localsize, System.Action onPushedAction = null, SubGameStatePlayerEquip subGameStatePlayerEquip = null)
	{
		// The selection is cleared and the previous list torn down on every Open, so reopening in
		// another mode starts with nothing selected.
		mEquipMode = mode;

		mSelectWeapon = null;
		mSelectArmor = null;

		mSelectIndex = -1;

		Close();

		// A null callback or sub game state keeps the one given to an earlier Open instead of
		// clearing it.
		if (onPushedAction != null)
		{
			mOnPushedAction = onPushedAction;
		}

		if (subGameStatePlayerEquip != null)
		{
			mSubGameStatePlayerEquip = subGameStatePlayerEquip;
		}

		mItemListGo = Util.CreateGameObject("EquipListParent", parent);
		SMVerticalListInfo verticalListInfo = new SMVerticalListInfo(1, 652, 735, 1, localsize.x, localsize.y, 1, 240);
		// Enhance modes build the same item type as the plain modes; only the preselection below
		// differs.
		if (mEquipMode == EquipUtil.EquipMode.Weapon || mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
		{
			for (int i = 0; i < equipList.weapons.Count; i++)
			{
				WeaponListItem listItem = new WeaponListItem();
				listItem.item = new HaveWeaponSaveData();

				// 所持データセット
				listItem.item.level = equipList.weapons[i].lv;
				listItem.item.experience = equipList.weapons[i].exp;
				listItem.item.equipID = equipList.weapons[i].weapon_id;
				listItem.item.delivery_point1 = equipList.weapons[i].delivery_point1;
				listItem.item.delivery_point2 = equipList.weapons[i].delivery_point2;
				listItem.item.enhancing_num = equipList.weapons[i].enhancing_num;
				listItem.item.description = equipList.weapons[i].description;
				listItem.index = i;

				mItemListItem.Add(listItem);

				// 選択されている武器データ取得
				if (mEquipMode == EquipUtil.EquipMode.Weapon)
				{
					// Only plain Weapon mode preselects; the loop does not stop, so if several
					// owned weapons carry the equipped ID, the last of them becomes the selection.
					if(GameMain.Instance.mAdvSaveData.mEquipWeaponID == listItem.item.equipID)
					{
						mSelectWeapon = listItem;
						mSelectIndex = mSelectWeapon.index;
					}
				}
			}
		}
		else if (mEquipMode == EquipUtil.EquipMode.Armor || mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
		{
			for(int i = 0; i < equipList.armors.Count; i++)
			{
				ArmorListItem listItem = new ArmorListItem();
				listItem.item = new HaveArmorSaveData();

				// 所持データセット
				listItem.item.level = equipList.armors[i].lv;
				listItem.item.experience = equipList.armors[i].exp;
				listItem.item.equipID = equipList.armors[i].armor_id;
				listItem.item.delivery_point1 = equipList.armors[i].delivery_point1;
				listItem.item.delivery_point2 = equipList.armors[i].delivery_point2;
				listItem.item.enhancing_num = equipList.armors[i].enhancing_num;
				listItem.item.description = equipList.armors[i].description;
				listItem.index = i;

				mItemListItem.Add(listItem);

				// 選択されている防具データ取得
				if (mEquipMode == EquipUtil.EquipMode.Armor)
				{
					// Armor counterpart of the preselection above; here too the last matching
					// armor wins.
					if(GameMain.Instance.mAdvSaveData.mEquipArmorID == listItem.item.equipID)
					{
						mSelectArmor = listItem;
						mSelectIndex = mSelectArmor.index;
					}
				}
			}
		}

		// スクロールビュー作成
		mItemList = SMVerticalList.Make(mItemListGo, this, verticalListInfo, mItemListItem, localpos.x, localpos.y, depth, true, UIScrollView.Movement.Vertical, true, false, false,
			() => {
				// The lambda reads mItemList, so it relies on being called only after Make has
				// returned and the field has been set.
				mItemList.SetScrollBarPosition(new Vector3(310f, 0f));
			});
		// Attached only after Make returns, which is why the board builders can reach mItemList
		// when this callback fires.
		mItemList.OnCreateItem = this.OnCreateItem_Equip;

		return mItemListGo;
	}

	/// <summary>
	/// Close
	/// </summary>
	public void Close()
	{
		//
		//	削除
		//
		if(mItemListSpr != null)
		{
			// Both lists are emptied and replaced, and the list component and its parent are
			// destroyed, so a following Open rebuilds from nothing.
			mItemListSpr.Clear();
			mItemListSpr = new List<UIButton>();
		}

		if(mItemListItem != null)
		{
			mItemListItem.Clear();
			mItemListItem = new List<SMVerticalListItem>();
		}

		mItemListItem.Clear();

		if(mItemList != null)
		{
			// DestroyImmediate removes the objects at once, so Open can create the new parent
			// right away without the old one lingering until the end of the frame.
			GameObject.DestroyImmediate(mItemList);
			mItemList = null;
		}

		if(mItemListGo != null)
		{
			GameObject.DestroyImmediate(mItemListGo);
			mItemListGo = null;
		}
	}

	/// <summary>
	/// リスト一覧生成時の処理
	/// </summary>
	/// <param name="itemGO">Item game object.</param>
	/// <param name="index">Index.</param>
	/// <param name="item">Item.</param>
	/// <param name="lastItem">Last item.</param>
	private void OnCreateItem_Equip(GameObject itemGO, int index, SMVerticalListItem item, SMVerticalListItem lastItem)
	{
		// ベースボードを生成
		UISprite basespr = CreateBoardBase(itemGO, index, item);

		// ボード内の各テキストをセット
		SetBoardText(basespr, item);

		// 武器の場合は強化のため経験値を計算してセット
		SetExp(basespr, item);
	}

	/// <summary>
	/// ベースボードを生成.
	/// </summary>
	private UISprite CreateBoardBase(GameObject itemGO, int index, SMVerticalListItem item)
	{
		// Builds one board: a 568 by 230 back sprite, a jelly button that carries the item in its
		// SMVerticalComponent, the lit or unlit board image, the icon and the gauge base. The
		// return value is the button's own sprite, which SetBoardText and SetExp use as parent and
		// depth base, not the back sprite.
		UISprite basespr = null;
		UIButton itemSpr = null;

		// 背景スプライト生成
		basespr 										= Util.CreateSprite("Back", itemGO, charAtlas);
		Util.SetSpriteInfo(basespr, "null", 1 , Vector3.zero, Vector3.one, false,UIWidget.Pivot.Center);
		basespr.width = 568;
		basespr.height = 230;

		// 一覧用ボタン生成
		itemSpr = Util.CreateJellyImageButton("ItemBase", itemGO, atlas);
		mItemListSpr.Add(itemSpr);

		// SMVerticalComponentに情報をセット
		SMVerticalComponent component 					= itemSpr.gameObject.AddComponent<SMVerticalComponent>();
		// The component's index and ListItem are how the tap handlers recover the item from the
		// tapped GameObject.
		component.Index 								= index;

		UISprite spr = null;
		string method = string.Empty;
		string equipIcon = "Gui_Icon_gear01";
		string boardIcon = OFF_BOARD_IMAGE_NAME;
		WeaponListItem weapon = null;
		ArmorListItem armor = null;
		bool isMaxEnhance = false;


		if (mEquipMode == EquipUtil.EquipMode.Weapon || mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
		{
			weapon = (WeaponListItem)item;
			weapon.button = itemSpr;
			// The handler is named by a string and invoked through a UIButtonMessage, so this must
			// match the method name below exactly.
			method = "OnWeaponSelectPushed";

			if (mEquipMode == EquipUtil.EquipMode.Weapon)
			{
				// The board of the stored selection is lit, so only one board is lit even when
				// several owned weapons share the equipped ID or model.
				if (weapon.index == mSelectIndex)
				{
					boardIcon = ON_BOARD_IMAGE_NAME;
				}
			}
			else if (mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
			{
				// In enhance modes no board is lit; each board records instead whether its item is
				// at its enhance limit.
				isMaxEnhance = EquipUtil.IsMaxEnhance(mEquipMode, weapon.item.equipID, weapon.item.enhancing_num);
			}
			component.ListItem = weapon;
			// Weapons take their icon key from the item's master data.
			equipIcon = weapon.item.WeaponData.iconKey;
		}
		else if (mEquipMode == EquipUtil.EquipMode.Armor || mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
		{
			armor = (ArmorListItem)item;
			armor.button = itemSpr;
			method = "OnArmorSelectPushed";

			if(mEquipMode == EquipUtil.EquipMode.Armor)
			{
				if (armor.index == mSelectIndex)
				{
					boardIcon = ON_BOARD_IMAGE_NAME;
				}
			}
			else if (mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
			{
				isMaxEnhance = EquipUtil.IsMaxEnhance(mEquipMode, armor.item.equipID, armor.item.enhancing_num);
			}
			// Armors keep the default gear icon rather than a per-item icon.
			component.ListItem = armor;
			// 防具アイコンは固定
			equipIcon = "Gui_Icon_gear01";
		}

		spr = SetBoardInfo(itemSpr, boardIcon, method);

		// ドラッグスクロールコンポーネントを設定
		UIDragScrollView scrollview						= itemSpr.gameObject.AddComponent<UIDragScrollView>();
		// mItemList is already set here because OnCreateItem is attached only after Make returns.
		scrollview.scrollView							= mItemList.mListScrollView;

		// 武器・防具アイコンをセット
		EquipUtil.CreateIcon(equipIcon, spr.gameObject, spr.depth + 1, new Vector3(-210, 44, 0), atlas);

		// 経験値ゲージの台座をセット
		basespr											= Util.CreateSprite("bg_bar",spr.gameObject, charAtlas);
		// basespr is reused for the gauge base; the back sprite made above needs no further
		// reference.
		Util.SetSpriteInfo(basespr, "chara_bg_bar", 4 , new Vector3( 101, -90, 0), Vector3.one, false,UIWidget.Pivot.Center);

		if (mEquipMode == EquipUtil.EquipMode.WeaponEnhance || mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
		{
			// 選択できない旨のメッセージをセット

			// ラベルを作成
			UILabel label = Util.CreateLabel("EnhanceMaxTxt", spr.gameObject, font);
			// In enhance modes every board gets the max-enhance label, and the change button is
			// created as its child, so both share one position.
			Util.SetLabelInfo(label, Localization.Get("EquipEnhanceMax"),  spr.depth+1, new Vector3(180, 38, 0), 20, 0, 0, UIWidget.Pivot.Center);
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
			label.color = Color.red;
			label.effectStyle = UILabel.Effect.Outline8;
			label.effectDistance = new Vector2(1, 1);
			label.SetDimensions(100, 22);

			// 「変更する」ボタンを作成
			UIImageTextButton selectButton = Util.CreateJellyImageTextButton("SelectButton", label.gameObject, atlas);
			Util.SetImageTextButtonInfo(selectButton, Def.BUTTON_IMAGE.ORANGE_FRAME, Def.BUTTON_SIZE.W260_H88, Localization.Get("EquipEnhanceSelect"), label.depth+1, Vector3.zero, Vector3.one);

			// パーツを修正
			Util.SetImageTextButtonTypeWH(selectButton, UIBasicSprite.Type.Sliced, 148, 54);
			// The change button's collider is turned off, which leaves the board's collider to
			// receive the tap.
			selectButton.GetComponent<BoxCollider>().enabled = false;
			selectButton.transform.FindChild(selectButton.gameObject.name + "Label").GetComponent<UILabel>().fontSize = 20;

			// EquipListItemListへセット
			if (mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
			{
				weapon.selectButton = selectButton.gameObject;
			}
			else if (mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
			{
				armor.selectButton = selectButton.gameObject;
			}

			// 最大強化状態であれば非アクティブ化
			if (isMaxEnhance == true )
			{
				// ボタン
				selectButton.gameObject.SetActive(false);

				// ベースボードが選択不可にならないよう修正
				itemSpr.GetComponent<BoxCollider>().size = Vector3.zero;
			}
		}

		return spr;
	}

	/// <summary>
	/// ボード内の各テキストを生成
	/// </summary>
	/// <param name="basespr">Basespr.</param>
	/// <param name="item">Item.</param>
	public void SetBoardText(UISprite basespr, SMVerticalListItem item)
	{
		// Fills a board with the description title, the name, story and bonus text and the level
		// labels, all parented to the sprite from CreateBoardBase at one depth above it.
		int levelUpValue=0;
		string weaponName=string.Empty;
		string weaponLv=string.Empty;
		string weaponMessage=string.Empty;
		string weaponEffect1=string.Empty;
		string weaponEffect2=string.Empty;
		string weaponStory=string.Empty;

		// ”説明文”テキストを表示
		{
			UISprite sprite									= Util.CreateSprite("EquipDescTitle",basespr.gameObject, atlas);
			Util.SetSpriteInfo(sprite, "Gui_Textfield05o", basespr.depth+1, new Vector3(-218, -22, 0), Vector3.one, false,UIWidget.Pivot.Center);
			sprite.type = UIBasicSprite.Type.Sliced;
			sprite.SetDimensions(116, 30);
			UILabel label									= Util.CreateLabel("EquipDescTitleLabel",sprite.gameObject, font);
			Util.SetLabelInfo(label, Localization.Get("EquipDescMess"),  sprite.depth+1, Vector3.zero, 20, 0, 0, UIWidget.Pivot.Center);
			label.color = Color.white;
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
			label.SetDimensions(100, 22);
		}

		WeaponListItem weapon = null;
		ArmorListItem armor = null;

		// 武器・防具に合わせて、ボード内の各テキストの値を取得
		if (mEquipMode == EquipUtil.EquipMode.Weapon || mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
		{
			weapon = (WeaponListItem)item;
			weaponName = EquipUtil.GetWeaponEnhanceName(weapon.item);
			weaponLv = weapon.item.level.ToString();
			if (weapon.item != null){
				levelUpValue = weapon.item.WeaponData.effectiveParamLvUp * (weapon.item.level - 1);
			}
			weaponEffect1 = weapon.item.description;
			weaponStory = weapon.item.WeaponData.description;
		}
		else if (mEquipMode == EquipUtil.EquipMode.Armor || mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
		{
			armor = (ArmorListItem)item;
			weaponName = EquipUtil.GetArmorEnhanceName(armor.item);
			weaponLv = armor.item.level.ToString();
			if (armor.item != null)
			{
				levelUpValue = armor.item.ArmorData.effectiveParamLvUp * (armor.item.level - 1);
			}
			weaponEffect1 = armor.item.description;
			weaponStory = armor.item.ArmorData.description;
		}

		if (levelUpValue <= 0)
			levelUpValue = 0;
		// An empty bonus falls back to the localized no-bonus text; weaponEffect2 is never filled
		// here, so when IsEquipEnhance is on, the second line always shows that fallback.
		if (weaponEffect1.Length <= 0)
			weaponEffect1 = Localization.Get("EquipNoBonus");
		if (weaponEffect2.Length <= 0)
			weaponEffect2 = Localization.Get("EquipNoBonus");

		if (GameMain.Instance.IsEquipEnhance)
		{
			weaponMessage = weaponEffect1 + "\n" + weaponEffect2;
		}
		else
		{
			weaponMessage = weaponEffect1;
		}

		//
		//	装備名
		//
		{
			UILabel label = Util.CreateLabel("EquipNameTxt", basespr.gameObject, font);
			Util.SetLabelInfo(label, string.Empty, basespr.depth + 1, new Vector3(-155, 80, 0), 24, 0, 0, UIWidget.Pivot.Left);
			Util.SetLabelText(label, weaponName);
			label.color = Def.DEFAULT_MESSAGE_COLOR;
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
			// Only enhance modes keep this label on the item, because Reload rewrites only those
			// modes.
			if (mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
			{
				weapon.equipNameText = label;
			}
			else if (mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
			{
				armor.equipNameText = label;
			}
			// With the left pivot at x -155, a width of 250 ends the name at x 95 instead of 265,
			// short of the max-enhance label centred at x 180.
			int width = 420;
			if (EquipUtil.EquipMode.WeaponEnhance == mEquipMode || EquipUtil.EquipMode.ArmorEnhance == mEquipMode)
			{
				width = 250;
			}
			label.SetDimensions(width, 26);
		}
		{
			UILabel label = Util.CreateLabel("EquipStoryTxt", basespr.gameObject, font);
			Util.SetLabelInfo(label, string.Empty, basespr.depth + 1, new Vector3(-155, 62, 0), 20, 0, 0, UIWidget.Pivot.TopLeft);
			Util.SetLabelText(label, weaponStory);
			label.color = Def.DEFAULT_MESSAGE_COLOR;
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
			label.SetDimensions(420, 62);
		}
		{
			UILabel label = Util.CreateLabel("EquipDescTxt", basespr.gameObject, font);
			Util.SetLabelInfo(label, string.Empty, basespr.depth + 1, new Vector3(-155, -6, 0), 20, 0, 0, UIWidget.Pivot.TopLeft);
			Util.SetLabelText(label, weaponMessage);
			label.color = Def.DEFAULT_MESSAGE_COLOR;
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
			label.SetDimensions(420, 62);
			if (mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
			{
				weapon.equipDescText = label;
			}
			else if (mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
			{
				armor.equipDescText = label;
			}
		}
		// LV
		{
			UILabel label = Util.CreateLabel("LvTitleTxt", basespr.gameObject, font);
			Util.SetLabelInfo(label, string.Empty, basespr.depth + 1, new Vector3(-250, -88, 0), 20, 0, 0, UIWidget.Pivot.Left);
			Util.SetLabelText(label, "LV");
			label.color = Def.DEFAULT_MESSAGE_COLOR;
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
			label.SetDimensions(416, 38);
		}
		{
			UILabel label = Util.CreateLabel("LvTxt", basespr.gameObject, font);
			Util.SetLabelInfo(label, string.Empty, basespr.depth + 1, new Vector3(-190, -88, 0), 34, 0, 0, UIWidget.Pivot.Center);
			// The level number is formatted through a localized pattern, while the maximum is the
			// fixed text /10, matching the level-10 cap that SetExp checks.
			Util.SetLabelText(label, string.Format(Localization.Get("EquipItem_Lv"), weaponLv));
			label.color = Def.DEFAULT_MESSAGE_COLOR_WHITE;
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
			label.SetDimensions(416, 38);
		}
		{
			UILabel label = Util.CreateLabel("LvMaxTxt", basespr.gameObject, font);
			Util.SetLabelInfo(label, string.Empty, basespr.depth + 1, new Vector3(-157, -88, 0), 20, 0, 0, UIWidget.Pivot.Left);
			Util.SetLabelText(label, "/10");
			label.color = Def.DEFAULT_MESSAGE_COLOR;
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
		}
		{
			UILabel label = Util.CreateLabel("ExpTxt", basespr.gameObject, font);
			Util.SetLabelInfo(label, string.Empty, basespr.depth + 5, new Vector3(-51, -88, 0), 20, 0, 0, UIWidget.Pivot.Left);
			Util.SetLabelText(label, Localization.Get("EquipItem_LvNext"));
			label.color = Def.DEFAULT_MESSAGE_COLOR_ORANGE;
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
			label.SetDimensions(416, 38);
		}
	}

	/// <summary>
	/// 経験値をセット
	/// </summary>
	/// <param name="basespr">Basespr.</param>
	/// <param name="item">Item.</param>
	private void SetExp(UISprite basespr, SMVerticalListItem item)
	{
		// Draws the next-level gauge: a back frame, then either the MAX sprite or a horizontally
		// filled bar plus six digit sprites for the remaining experience. The depths here are
		// fixed numbers, not offsets from basespr.
		bool isMaxLevel = false;
		int equipLv = 1;
		int nowLevelExp = 0;
		float nextLevelPer = 0f;
		int expReminder = 0;

		if (mEquipMode == EquipUtil.EquipMode.Weapon || mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
		{
			WeaponListItem weapon = (WeaponListItem)item;
			isMaxLevel = weapon.item.IsMaxLevel();
			equipLv = weapon.item.level;
			nowLevelExp = weapon.item.GetExpInNowLevel();
			nextLevelPer = weapon.item.GetLevelUpPer();
			expReminder = weapon.item.GetExpReminder();
		}
		else if (mEquipMode == EquipUtil.EquipMode.Armor || mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
		{
			ArmorListItem armor = (ArmorListItem)item;
			isMaxLevel = armor.item.IsMaxLevel();
			equipLv = armor.item.level;
			nowLevelExp = armor.item.GetExpInNowLevel();
			nextLevelPer = armor.item.GetLevelUpPer();
			expReminder  = armor.item.GetExpReminder();
		}

		// 経験値ゲージの背景をセット
		UISprite sprite								= Util.CreateSprite("LvBarBackSpr",basespr.gameObject, atlas);
		Util.SetSpriteInfo(sprite, "gatch_bg_border", 39, new Vector3(180, -88, 0), Vector3.one, false,UIWidget.Pivot.Center);
		sprite.SetDimensions(170, 37);

		// レベルMAX表示
		// レベルMAX状態だったら表示して処理を飛ばす
		if(isMaxLevel || equipLv >= 10)
		{
			// Level 10 or above counts as max even if IsMaxLevel returns false, which matches the
			// /10 label.
			sprite										= Util.CreateSprite("LvMax",basespr.gameObject, atlas);
			Util.SetSpriteInfo(sprite, "Gui_Lv_Tex_max", 50, new Vector3(180, -88, 0), Vector3.one, false,UIWidget.Pivot.Center);
		}

		// レベルMAX以外
		else
		{
			// 経験値ゲージをセット
			sprite										= Util.CreateSprite("LvBarSpr",basespr.gameObject, otomonAtlas);
			Util.SetSpriteInfo(sprite, "otomon_bar_next", 40, new Vector3(180, -88, 0), Vector3.one, false,UIWidget.Pivot.Center);
			sprite.type = UIBasicSprite.Type.Filled;
			sprite.fillDirection = UIBasicSprite.FillDirection.Horizontal;
			sprite.fillAmount = 1.0f;

			// When there is no experience in the current level, the bar is empty whatever
			// GetLevelUpPer returns.
			if(nowLevelExp <= 0)
			{
				sprite.fillAmount = 0.0f;
			}
			else
			{
				sprite.fillAmount = nextLevelPer;
			}

			// ゲージアニメ用の数字をセット
			UISprite[] numSpr;
			numSpr = new UISprite[6];

			int place = 1;
			int posX = 0;

			// 現在の経験値
			for (int i = numSpr.Length-1; i >= 0 ; i--)
			{
				// Digits are laid out from index 5 at x 120 rightward to index 0, each step adding
				// the sprite's width minus 8, so index 0 is the ones place at the right.
				numSpr[i] 								= Util.CreateSprite("SkillExpSpr_"+i,basespr.gameObject, atlas);
				Util.SetSpriteInfo(numSpr[i], "otomon_no_0"+i, 51, new Vector3((posX+120), -88, 0), Vector3.one, false,UIWidget.Pivot.Center);
				posX += (numSpr[i].width-8);
			}

			// 一端非表示にする
			for (int i = 0; i < numSpr.Length; i++)
			{
				numSpr[i].enabled = false;

				// Index i shows the digit at place 10^i, and only when expReminder/place is
				// positive, so leading zeros stay hidden; the ones sprite is always shown. For
				// 305: i0 shows 5, i1 shows 0 since 30 > 0, i2 shows 3, i3 and above stay off. A
				// remainder of 0 shows the 0 image given at creation. Only the lowest six digits
				// fit.
				if (place <= expReminder)
				{
					int num = 0;
					if (expReminder/place > 0)
					{
						num = (expReminder/place)%10;
						Util.SetSpriteImageName(numSpr[i], "otomon_no_0"+num, Vector3.one, false);
						numSpr[i].enabled = true;
					}
				}

				// 0は例外
				if (i == 0)
					numSpr[i].enabled = true;

				place *=10;
			}
		}
	}

	/// <summary>
	/// 装備リストリロード
	/// </summary>
	public void Reload()
	{
		// Refreshes the selected board after an enhancement. It recounts categories, then in
		// enhance modes rewrites that board's name and description and, if the item is now at its
		// limit, hides its change button and zeroes its collider. In enhance modes it needs a
		// selection, and only a board tap provides one.
		SetSelectedCategoryCount(mEquipMode);

		string weaponName = string.Empty;
		string weaponMessage = string.Empty;
		string weaponMessage1 = string.Empty;
		string weaponMessage2 = string.Empty;
		int levelUpValue = 0;
		bool isMaxEnhance = false;

		if (mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
		{
			weaponName = EquipUtil.GetWeaponEnhanceName(SelectWeapon.item);
			if (SelectWeapon.item != null)
			{
				levelUpValue = SelectWeapon.item.WeaponData.effectiveParamLvUp * (SelectWeapon.item.level - 1);
			}
			weaponMessage2 = string.Empty;
			weaponMessage1 = SelectWeapon.item.description;
			weaponMessage = SelectWeapon.item.WeaponData.description;

			// 選択不可がデフォルト状態の場合は「変更する」を非アクティブ化
			isMaxEnhance = EquipUtil.IsMaxEnhance(mEquipMode, SelectWeapon.item.equipID, SelectWeapon.item.enhancing_num);
			if( isMaxEnhance == true )
			{
				SelectWeapon.selectButton.SetActive(false);

				// ベースボードが選択不可にならないよう修正
				SelectWeapon.button.GetComponent<BoxCollider>().size = Vector3.zero;
			}
		}
		else if (mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
		{
			weaponName = EquipUtil.GetArmorEnhanceName(SelectArmor.item);
			weaponMessage2 = string.Empty;
			weaponMessage1 = SelectArmor.item.description;
			weaponMessage = SelectArmor.item.ArmorData.description;

			// 選択不可がデフォルト状態の場合は「変更する」を非アクティブ化
			isMaxEnhance = EquipUtil.IsMaxEnhance(mEquipMode, SelectArmor.item.equipID, SelectArmor.item.enhancing_num);
			if( isMaxEnhance == true )
			{
				SelectArmor.selectButton.SetActive(false);

				// 選択不可状態の場合、ベースボードが選択不可にならないよう修正
				SelectArmor.button.GetComponent<BoxCollider>().size = Vector3.zero;
			}
		}

		if (weaponMessage1.Length <= 0)
			weaponMessage1 = Localization.Get("EquipNoBonus");
		if (weaponMessage2.Length <= 0)
			weaponMessage2 = Localization.Get("EquipNoBonus");
		// Unlike SetBoardText, this description is the story text followed by two prefixed bonus
		// lines, the second always being the no-bonus fallback.
		string weaponMessageAll = weaponMessage + "\n" +
			Localization.Get("EquipDescMess1") + weaponMessage1 + "\n" +
			Localization.Get("EquipDescMess2") + weaponMessage2;

		if (mEquipMode == EquipUtil.EquipMode.WeaponEnhance)
		{
			SelectWeapon.equipNameText.text = weaponName;
			SelectWeapon.equipDescText.text = weaponMessageAll;
		}
		else if (mEquipMode == EquipUtil.EquipMode.ArmorEnhance)
		{
			SelectArmor.equipNameText.text = weaponName;
			SelectArmor.equipDescText.text = weaponMessageAll;
		}
	}

	/// <summary>
	/// サブカテゴリ有無のカウント増加.
	/// </summary>
	private void SetSelectedCategoryCount(EquipUtil.EquipMode mode)
	{
		// サブカテゴリが'0'ならサブカテゴリなし
		mSelectedCategoryCount = 0;

		// Counts the non-zero category IDs in the reinforce data for the selected item's current
		// enhancing_num, giving 0, 1 or 2; outside the enhance modes the count stays 0. Before the
		// first call the field holds its initial value 1.
		if (mode == EquipUtil.EquipMode.WeaponEnhance)
		{
			if (EquipUtil.GetWeaponReinforceData(SelectWeapon.item.equipID, SelectWeapon.item.enhancing_num).categoryId1 > 0)
			{
				mSelectedCategoryCount++;
			}
			if (EquipUtil.GetWeaponReinforceData(SelectWeapon.item.equipID, SelectWeapon.item.enhancing_num).categoryId2 > 0)
			{
				mSelectedCategoryCount++;
			}
		}
		else if (mode == EquipUtil.EquipMode.ArmorEnhance)
		{
			if (EquipUtil.GetArmorReinforceData(SelectArmor.item.equipID, SelectArmor.item.enhancing_num).categoryId1 > 0)
			{
				mSelectedCategoryCount++;
			}
			if (EquipUtil.GetArmorReinforceData(SelectArmor.item.equipID, SelectArmor.item.enhancing_num).categoryId2 > 0)
			{
				mSelectedCategoryCount++;
			}
		}
	}

	/// <summary>
	/// リスト部のボタンを押した際の表示処理
	/// </summary>
	public void OnWeaponSelectPushed(GameObject go)
	{
		// Called through the UIButtonMessage with the tapped board. When the sub game state
		// refuses a change, the tap is dropped before any sound or selection update.
		if (mSubGameStatePlayerEquip != null)
		{
			// 所持数とレアリティによって変更できない武器がある
			if (mSubGameStatePlayerEquip.CheckChangeEnable() == false )
			{
				return;
			}
		}

		WeaponListItem weapon = (WeaponListItem)go.GetComponent<SMVerticalComponent>().ListItem;
		if (mEquipMode != EquipUtil.EquipMode.WeaponEnhance)
		{
			// Tapping the already selected board does nothing outside WeaponEnhance; in
			// WeaponEnhance every tap plays the sound and fires the callbacks again.
			if (weapon.index == mSelectIndex)
			{
				return;
			}
		}
		GameMain.Instance.PlaySe("SE_POSITIVE", 1, 1.0f, 0, null);

		// The selection is stored before the callbacks run, so mOnPushedAction and the sub game
		// state read the new SelectWeapon.
		mSelectWeapon = weapon;		// 選択した武器のデータ取得
		mSelectIndex = mSelectWeapon.index;

		if (mEquipMode != EquipUtil.EquipMode.WeaponEnhance)
		{
			// ボタンを設定しなおす
			for (int i = 0; i < mItemListSpr.Count; i++)
			{
				// All boards are set to unlit, then the chosen one is relit; mSelectIndex is used
				// as a position in mItemListSpr, so the button order must match the item indices.
				SetBoardInfo(mItemListSpr[i], OFF_BOARD_IMAGE_NAME, string.Empty);
			}
			SetBoardInfo(mItemListSpr[mSelectIndex], ON_BOARD_IMAGE_NAME, string.Empty);
		}
		else
		{
			// サブカテゴリの有無によって表示パーツを変更する為に取得する
			SetSelectedCategoryCount(EquipUtil.EquipMode.WeaponEnhance);
		}

		if (mOnPushedAction != null)
		{
			mOnPushedAction();
		}

		if (mSubGameStatePlayerEquip != null)
		{
			mSubGameStatePlayerEquip.OnWeaponSelectPushed();
		}
	}

	/// <summary>
	/// リスト部のボタンを押した際の表示処理
	/// </summary>
	public void OnArmorSelectPushed(GameObject go)
	{
		// Same flow as the weapon handler, with the armor fields, ArmorEnhance as the mode that
		// allows repeated taps, and OnArmorSelectPushed on the sub game state.
		if (mSubGameStatePlayerEquip != null)
		{
			// 所持数とレアリティによって変更できない防具がある
			if (mSubGameStatePlayerEquip.CheckChangeEnable() == false)
			{
				return;
			}
		}

		ArmorListItem armor = (ArmorListItem)go.GetComponent<SMVerticalComponent>().ListItem;
		if (mEquipMode != EquipUtil.EquipMode.ArmorEnhance)
		{
			if (armor.index == mSelectIndex)
			{
				return;
			}
		}
		GameMain.Instance.PlaySe("SE_POSITIVE", 1, 1.0f, 0, null);

		mSelectArmor = armor;		// 選択した防具のデータ取得
		mSelectIndex = mSelectArmor.index;

		if (mEquipMode != EquipUtil.EquipMode.ArmorEnhance)
		{
			// ボタンを設定しなおす
			for (int i = 0; i < mItemListSpr.Count; i++)
			{
				SetBoardInfo(mItemListSpr[i], OFF_BOARD_IMAGE_NAME, string.Empty);
			}

			SetBoardInfo(mItemListSpr[mSelectIndex], ON_BOARD_IMAGE_NAME, string.Empty);
		}
		else
		{
			// サブカテゴリの有無によって表示パーツを変更する為に取得する
			SetSelectedCategoryCount(EquipUtil.EquipMode.ArmorEnhance);
		}

		if (mOnPushedAction != null)
		{
			mOnPushedAction();
		}

		if (mSubGameStatePlayerEquip != null)
		{
			mSubGameStatePlayerEquip.OnArmorSelectPushed();
		}
	}

	/// <summary>
	/// ボタン情報をセット
	/// </summary>
	private UISprite SetBoardInfo(UIButton button, string buttonName, string onClickMethod, int dimensionW = 568, int dimensionH = 230)
	{
		// ボタン
		Util.SetImageButtonInfo(button, buttonName, buttonName, buttonName, 2, Vector3.zero, Vector3.one);
		// The same image is used for every button state, and the click target is registered by
		// method name on this component. The sprite is then switched to tiled Advanced mode, sized
		// to 568 by 230 unless other sizes are given, and the collider is matched to it, which
		// replaces any zero size set earlier.
		Util.AddImageButtonMessage(button, this, onClickMethod, UIButtonMessage.Trigger.OnClick);

		// ジェニュレートは同じ大きさでは無いので整える為、スプライトに一度入れてから修正する
		UISprite widgetSprite = button.gameObject.GetComponent<UISprite>();
		widgetSprite.type = UIBasicSprite.Type.Advanced;
		widgetSprite.leftType = UIBasicSprite.AdvancedType.Tiled;
		widgetSprite.rightType = UIBasicSprite.AdvancedType.Tiled;
		widgetSprite.topType = UIBasicSprite.AdvancedType.Tiled;
		widgetSprite.bottomType = UIBasicSprite.AdvancedType.Tiled;
		widgetSprite.centerType = UIBasicSprite.AdvancedType.Tiled;

		// 指定のサイズに修正
		widgetSprite.SetDimensions(dimensionW, dimensionH);

		// コライダをスプライトのサイズに修正
		button.gameObject.GetComponent<BoxCollider>().size = new Vector3(widgetSprite.width, widgetSprite.height);

		return widgetSprite;
	}

	/// <summary>
	/// 装備ランクアップ時の武器のランク情報を更新.
	/// </summary>
	public void SyncSelectedWeaponEnhanceData(NorveDex.EquipmentWeapon equipData)
	{
		// サーバーのデータを所持アイテムへ反映
		SelectWeapon.item.delivery_point1 = equipData.delivery_point1;
		// Copies the server's enhancement fields into the selected item in place, leaving level
		// and experience unchanged; Reload and SetSelectedCategoryCount read enhancing_num, so
		// this must run before them for the new rank to show.
		SelectWeapon.item.delivery_point2 = equipData.delivery_point2;
		SelectWeapon.item.enhancing_num = equipData.enhancing_num;
	}

	/// <summary>
	/// 装備ランクアップ時の防具のランク情報を更新.
	/// </summary>
	public void SyncSelectedArmorEnhanceData(NorveDex.EquipmentArmor equipData)
	{
		// サーバーのデータを所持アイテムへ反映
		SelectArmor.item.delivery_point1 = equipData.delivery_point1;
		// Armor counterpart; it likewise requires a current armor selection.
		SelectArmor.item.delivery_point2 = equipData.delivery_point2;
		SelectArmor.item.enhancing_num = equipData.enhancing_num;
	}

	//------------------------------------------------------------------------//
	#region プロパティ

	/// <summary>
	/// Gets the selected weapon data.
	/// 現在選択されている武器データを取得.
	/// </summary>
	/// <value>The selected weapon data.</value>
	public AdvWeaponData SelectedWeaponData
	{
		get
		{
			// Looks up master data by the selected ID; this throws if nothing is selected or the
			// ID is not in the dictionary.
			return GameMain.Instance.mAdvWeaponDataDict[mSelectWeapon.item.equipID];
		}
	}

	/// <summary>
	/// Gets the select weapon.
	/// 現在武器リスト中で選択されている武器データを取得.
	/// </summary>
	/// <value>The select weapon.</value>
	public WeaponListItem SelectWeapon
	{
		get
		{
			return mSelectWeapon;
		}
	}

	/// <summary>
	/// Gets the selected armor data.
	/// 現在選択されている防具データを取得.
	/// </summary>
	/// <value>The selected armor data.</value>
	public AdvArmorData SelectedArmorData
	{
		get
		{
			// Same lookup for armor, with the same requirement of a selection and a known ID.
			return GameMain.Instance.mAdvArmorDataDict[mSelectArmor.item.equipID];
		}
	}

	/// <summary>
	/// Gets the select armor.
	/// 現在防具リスト中で選択されている防具データを取得.
	/// </summary>
	/// <value>The select armor.</value>
	public ArmorListItem SelectArmor
	{
		get
		{
			return mSelectArmor;
		}
	}

	/// <summary>
	/// Gets the count of the selected category.
	/// 現在選択されている武器・防具のカテゴリ数を取得.
	/// </summary>
	/// <value>The count of the selected category.</value>
	public int SelectedCategoryCount
	{
		get
		{
			return mSelectedCategoryCount;
		}
	}

	/// <summary>
	/// Gets the index of the select.
	/// 現在リスト中で選択されている要素の番号を取得.
	/// </summary>
	/// <value>The index of the select.</value>
	public int SelectIndex
	{
		get
		{
			return mSelectIndex;
		}
	}

	public int PanelSortOrder
	{
		get
		{
			if (mSortOrder <= 0)
			{
				// Found under the list's child path and cached; a sorting order of zero or less is
				// not kept, so the lookup repeats on every read.
				mSortOrder = mItemList.gameObject.transform.FindChild("ListParentObject/List").GetComponent<UIPanel>().sortingOrder;
			}

			return mSortOrder;
		}
	}

	/// <summary>
	/// Gets the equip mode.
	/// 現在の装備リストのモードを取得.
	/// </summary>
	/// <value>The equip mode.</value>
	public EquipUtil.EquipMode EquipMode
	{
		get
		{
			return mEquipMode;
		}
	}

	#endregion

}
