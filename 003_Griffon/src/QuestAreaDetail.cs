/*
 * Fills a quest area detail window from one AreaParam and opens item detail windows when its
 * reward slots are clicked. Setup stores the parameter and, once per window, builds a private copy
 * of the source atlas with its own material instance. It then sets the background, area attribute,
 * weak-attribute icons, description, three reward items, boss and guild campaign rewards. The
 * background texture arrives through loadNotification and is written into the copied material, so
 * the shared source material keeps its own texture. The click handlers read the stored AreaParam
 * by slot index, so Setup must run before any slot is clicked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.NewResources;
using Griffon;
using GriffonData;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;

/// <summary>
/// クエスト区画の詳細表示ウィンドウ.
/// </summary>
public class QuestAreaDetail : WindowBase
{
	// ソースアトラス.
	// 後から動的にロードした画像を当てはめるため別にしています.
	[SerializeField] private UIAtlas sourceAtlas = null;
	/// <summary>
	/// Template material; Setup gives each window its own copy, and only that copy receives the
	/// loaded background texture.
	/// </summary>
	[SerializeField] private Material sourcesMaterial = null;

	/// <summary>
	/// クエスト区画属性.
	/// </summary>
	[SerializeField]
	private UISprite areaAttributeSprite = null;

	/// <summary>
	/// 有効なクエスト区画属性.
	/// </summary>
	[SerializeField] private UILineUp antiAttributeLineup = null;

	/// <summary>
	/// クエスト区画属性アイコン.
	/// </summary>
	[SerializeField] private GameObject[] antiAttributeIcons = new GameObject[7];

	/// <summary>
	/// クエスト区画詳細.
	/// </summary>
	[SerializeField]
	private UILabel descriptionLabel = null;

	/// <summary>
	/// ボス属性.
	/// </summary>
	[SerializeField]
	private UISprite bossAttributeSprite;

	/// <summary>
	/// Shows the boss name, or the unknown-quest system message when the boss quest is unexplored
	/// or no mob data is found.
	/// </summary>
	[SerializeField]
	private UILabel bossLabel;

	/// <summary>
	/// Bound in Setup to the copied atlas and kept disabled until the background texture has
	/// loaded.
	/// </summary>
	[SerializeField]
	private UISprite backgroundSprite = null;

	/// <summary>
	/// アイテム表示コンポーネント.
	/// </summary>
	[SerializeField]
	private UIItemIconRoot[] itemRoots = null;

	/// <summary>
	/// アイテム名表示ラベル.
	/// </summary>
	[SerializeField]
	private UILabel[] itemLabels = null;

	/// <summary>
	/// モンスターアイコン.
	/// </summary>
	[SerializeField]
	private UIMonsterIcon monsterIcon = null;

	/// <summary>
	/// ギルドクエスト討伐報酬.
	/// </summary>
	[SerializeField]
	private GameObject collectCampaign;
	/// <summary>
	/// These three labels are filled from the campaignBounty gold, exp and point values, and only
	/// for guild quest areas.
	/// </summary>
	[SerializeField]
	private UILabel campaignGoldLabel;
	[SerializeField]
	private UILabel campaignExpLabel;
	[SerializeField]
	private UILabel campaignPointLabel;

	/// <summary>
	/// アイテム表示コンポーネント.
	/// </summary>
	[SerializeField]
	private UIItemIconRoot[] campaignItemRoots = null;

	/// <summary>
	/// アイテム名表示ラベル.
	/// </summary>
	[SerializeField]
	private UILabel[] campaignItemLabels = null;

	// 読み込んだ背景画像に紐づけるアトラス.
	private UIAtlas userAtlas = null;

	// ローダー.
	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

	// 区画パラメータプロパティ.
	private AreaParam AreaParam { get; set; }

	void OnDestroy()
	{
		// Drops the background callback set in SetBackground, which refers to this window's sprite
		// and copied atlas.
		loadNotification.OnResult = null;
	}

	#region 扉

	/// <summary>
	/// セットアップ.
	/// </summary>
	/// <param name="param">クエスト区画パラメータ.</param>
	public void Setup(AreaParam param)
	{
		// Kept for OnClickItem and OnClickCampaignItem, which look up item types and codes by slot
		// index.
		AreaParam = param;

		// マテリアルインスタンスの複製.
		if (userAtlas == null)
		{
			// Built only on the first Setup; later calls reuse the same atlas and material copy.
			userAtlas = gameObject.AddComponent<UIAtlas>();
			// The sprite list goes into a new list and the material into a new Material, so
			// writing the background texture leaves sourceAtlas and sourcesMaterial unchanged.
			userAtlas.spriteList = new List<UIAtlas.Sprite>(sourceAtlas.spriteList);
			userAtlas.spriteMaterial = new Material(sourcesMaterial);
			// このスプライトに紐づけるのは複製したアトラスです.
			backgroundSprite.atlas = userAtlas;
		}

		//------------------------------------------------------
		// 情報のセットアップ.
		//------------------------------------------------------
		SetBackground(AreaParam);
		SetAttribute(areaAttributeSprite, param.masterData.attribute);
		SetAntiAttribute(param.masterData.attribute);
		descriptionLabel.text = param.masterData.description;

		// Exactly three normal reward slots; itemRoots, itemLabels, itemTypes and itemCodes must
		// each hold at least three entries.
		for (int i = 0; i < 3; ++i)
		{
			SetItem(itemRoots[i], itemLabels[i], param.masterData.itemTypes[i], param.masterData.itemCodes[i]);
		}
		SetBoss(param);
		SetGuildQuest(param);
	}

	/// <summary>
	/// 背景画像の設定.
	/// </summary>
	/// <param name="param">クエスト区画パラメータ.</param>
	private void SetBackground(AreaParam param)
	{
		// 画像を読み込むまで非表示.
		backgroundSprite.enabled = false;

		// Each call replaces the callback, so only the latest Setup's result is applied; a result
		// that is not a Texture2D leaves the background hidden.
		loadNotification.OnResult = (obj) =>
			{
				Texture2D tex = obj as Texture2D;
				if (tex == null)
				{
					return;
				}

				// 画像を読み込んだら表示.
				backgroundSprite.enabled = true;
				// The texture goes into the copied material, which backs every sprite drawn from
				// userAtlas.
				userAtlas.spriteMaterial.SetTexture("_MainTex", tex);
			};
		SingletonClass<ResourcesManager>.GetInstance().LoadQuestAreaDetail(param.masterData.backgroundId, loadNotification);
	}

	/// <summary>
	/// 属性の設定.
	/// </summary>
	/// <param name="sprite">スプライト.</param>
	/// <param name="attribute">属性.</param>
	private void SetAttribute(UISprite sprite, ATTRIBUTE attribute)
	{
		sprite.spriteName = ResourcesManager.GetAttributeSpriteName(attribute);
	}

	/// <summary>
	/// 区画属性の反属性の設定.
	/// </summary>
	/// <param name="areaAttribute">区画属性.</param>
	private void SetAntiAttribute(ATTRIBUTE areaAttribute)
	{
		var database = DatabaseAsset.GetInstance();

		// Checks attribute indices 0 to 6 against the area attribute; each icon is shown only when
		// IsWeakAttribute returns true for its index, and unassigned slots are skipped.
		for (int i = 0; i < 7; i++)
		{
			if (antiAttributeIcons[i] != null)
			{
				var result = database.IsWeakAttribute(i, (int)areaAttribute);
				antiAttributeIcons[i].SetActive(result);
			}
		}

		// Rearranges the lineup after the icon visibility has changed.
		antiAttributeLineup.Reposition();
	}

	/// <summary>
	/// ボスの属性の設定.
	/// </summary>
	/// <param name="param"></param>
	private void SetBoss(AreaParam param)
	{
		QuestParam quest = QuestParamManager.FindQuestParam(param.masterData.bossQuestId);
		// The unexplored state comes from the boss quest, not from the monster entry.
		bool unexplored = QuestParamManager.IsCharacterUnexplored(quest);

		// ボスのMＳＴ確認
		GriffonData.MOB_DATA boss = MobTableHelper.GetMobData(param.masterData.bossMonsterID);

		// The boss attribute is set even when no mob data is found.
		SetAttribute(bossAttributeSprite, param.masterData.bossAttribute);
		if (boss != null)
		{
			// An unexplored boss keeps its picture but shows the unknown text and an opaque black
			// tint; otherwise the name is shown with a white tint.
			bossLabel.text = unexplored ? StringTableHelper.GetStringData(StringTableHelper.StringType.SystemMessage, (uint)StringTableHelper.SystemMessage.QuestUnknown) : param.masterData.bossName;
			monsterIcon.SetupPicture(boss.iconID, unexplored ? new Color(0, 0, 0, 1) : Color.white);
		}
		else
		{
			// Without mob data the label reads as unknown whatever the explored state, and the
			// icon is set up from id 0.
			bossLabel.text = StringTableHelper.GetStringData(StringTableHelper.StringType.SystemMessage, (uint)StringTableHelper.SystemMessage.QuestUnknown);
			monsterIcon.SetupPicture(0);
		}
	}

	/// <summary>
	/// ギルドクエストの範囲設定.
	/// </summary>
	/// <param name="param"></param>
	private void SetGuildQuest(AreaParam param)
	{
		// Areas that are not guild quest areas hide the whole campaign reward block and leave its
		// labels untouched.
		if (!QuestAreaLocationTableHelper.IsGuildQuestArea(param.masterData))
		{
			collectCampaign.SetActive(false);
			return;
		}
		collectCampaign.SetActive(true);
		campaignGoldLabel.text = param.masterData.campaignBountyGold.ToString();
		campaignExpLabel.text = param.masterData.campaignBountyExp.ToString();
		campaignPointLabel.text = param.masterData.campaignBountyPoint.ToString();
		// Four campaign reward slots, read from the campaignBounty item arrays at indices 0 to 3.
		for (int i = 0; i < 4; ++i)
		{
			SetItem(campaignItemRoots[i], campaignItemLabels[i], param.masterData.campaignBountyItemTypes[i], param.masterData.campaignBountyItemCodes[i]);	
		}
	}

	/// <summary>
	/// Dispatches on the reward type: for example MasterStackedItem goes to SetStackedItem, while
	/// any type other than the two master kinds hides both the label and the icon.
	/// </summary>
	private void SetItem(UIItemIconRoot iconRoot, UILabel label, QuestItemType itemType, int itemCode)
	{
		switch (itemType)
		{
		case QuestItemType.MasterItem:
			SetItem(iconRoot, label, itemCode);
			break;
		case QuestItemType.MasterStackedItem:
			SetStackedItem(iconRoot, label, itemCode);
			break;
		default:
			label.enabled = false;
			iconRoot.SetIconActivate(false);
			break;
		}
	}

	/// <summary>
	/// Equipment overload: an entry rejected by IsNullOrEmpty hides the slot; otherwise the name,
	/// cut by LengthLimit with a limit of 5, and the icon for the item code are shown.
	/// </summary>
	private void SetItem(UIItemIconRoot iconRoot, UILabel label, int itemCode)
	{
		EquipmentItem item = EquipmentItemTableHelper.GetEquipItem(itemCode);
		if (EquipmentItem.IsNullOrEmpty(item))
		{
			label.enabled = false;
			iconRoot.SetIconActivate(false);
			return;
		}
		
		label.enabled = true;
		label.text = UITextAnalysis.LengthLimit(item.name, 5);
		iconRoot.SetIconActivate(true);
		iconRoot.SetItem(itemCode);
	}

	private void SetStackedItem(UIItemIconRoot iconRoot, UILabel label, int itemCode)
	{
		// Stacked items use their own table, and a null result hides the slot; the icon comes from
		// the item's Icon value rather than from the code.
		StackItem item = StackedItemTableHelper.GetStackItem(itemCode);
		if (item == null)
		{
			label.enabled = false;
			iconRoot.SetIconActivate(false);
			return;
		}

		label.enabled = true;
		label.text = UITextAnalysis.LengthLimit(item.name, 5);
		iconRoot.SetIconActivate(true);
		iconRoot.SetStackItem(item.Icon);
	}

	#endregion


	//------------------------------------------------------------------------------
	#region ボタンイベント

	/// <summary>
	/// 報酬アイテムを開く.
	/// </summary>
	/// <param name="type"></param>
	/// <param name="code"></param>
	private void OpenItemDetail(QuestItemType type, int code)
	{
		// A code of 0 opens no window, which covers empty reward slots.
		if (code == 0)
		{
			return;
		}

		// The lookup happens inside the creation callback; for a type outside the two master kinds
		// the window is created but Open is not called.
		WindowManager.PerformedToCreateAndWindow<UIItemDetail>(
			(window) =>
			{
				switch (type)
				{
				case QuestItemType.MasterItem:
					EquipmentItem equipItem = EquipmentItemTableHelper.GetEquipItem(code);
					window.Open(equipItem);
					break;
				case QuestItemType.MasterStackedItem:
					StackItem stackItem = StackedItemTableHelper.GetStackItem(code);
					window.Open(stackItem);
					break;
				default:
					break;
				}
			}, Window.WindowIndex.ItemDetail);
	}

	/// <summary>
	/// 報酬アイテムを開く.
	/// </summary>
	/// <param name="index"></param>
	private void OnClickItem(int index)
	{
		// Only slots 0 to 2 are accepted, matching the three normal reward slots filled in Setup.
		if (index < 0 || index >= 3)
		{
			return;
		}

		QuestItemType itemType = AreaParam.masterData.itemTypes[index];
		int itemCode = AreaParam.masterData.itemCodes[index];
		OpenItemDetail(itemType, itemCode);
	}

	/// <summary>
	/// Parameterless wrappers, each mapping one normal slot to its index.
	/// </summary>
	private void OnClickItem1()
	{
		OnClickItem(0);
	}
	private void OnClickItem2()
	{
		OnClickItem(1);
	}
	private void OnClickItem3()
	{
		OnClickItem(2);
	}
	
	/// <summary>
	/// 報酬アイテムを開く.
	/// </summary>
	/// <param name="index"></param>
	private void OnClickCampaignItem(int index)
	{
		// Only slots 0 to 3 are accepted, matching the four campaign slots.
		if (index < 0 || index >= 4)
		{
			return;
		}
		
		QuestItemType itemType = AreaParam.masterData.campaignBountyItemTypes[index];
		int itemCode = AreaParam.masterData.campaignBountyItemCodes[index];
		OpenItemDetail(itemType, itemCode);
	}
	private void OnClickCampaignItem1()
	{
		OnClickCampaignItem(0);
	}
	private void OnClickCampaignItem2()
	{
		OnClickCampaignItem(1);
	}
	private void OnClickCampaignItem3()
	{
		OnClickCampaignItem(2);
	}
	private void OnClickCampaignItem4()
	{
		OnClickCampaignItem(3);
	}
	
	/// <summary>
	/// 詳細ウィンドウを閉じる.
	/// </summary>
	private void OnClickClose()
	{
		Close();
	}

	#endregion
}
