/*
 * Runs the quest detail window. Open(type, id) stores the display type and quest ID, opens the
 * window, shows the block for that type and then fills every label from the quest master row and
 * the quest's progress record. Whether the selected character has explored the quest yet picks
 * between the first-clear and the regular reward fields. The button handlers then start the quest
 * in one of several ways: quick match, a simple single room, a hunting room, the room-setting
 * window, a home-quest order, or a quest change in battle. The parameterless Open and Close
 * overrides raise the enter and exit quest-info events.
 */
using UnityEngine;
using System;
using Game;
using Game.NewResources;
using Griffon;
using Griffon.Models;

using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;

using GriffonData;

[AddComponentMenu("GriffonUnity/Window/QuestDetail/UIQuestDetail")]
public class UIQuestDetail : WindowBase {

	/// <summary>
	/// Open casts each array index to this enum, so the order must match displayTypeObjects:
	/// element 0 is QuestSelect, 1 is QuestChange and 2 is QuestConfirmation.
	/// </summary>
	public enum DisplayType {
		QuestSelect,
		QuestChange,
		QuestConfirmation,
	}

	/// インスペクタ変数
	[SerializeField]
	GameObject[] displayTypeObjects = null;
	/// <summary>
	/// Shown only for quests whose quest_potential is not 0. homeQuestObjects are shown only when
	/// it is 0.
	/// </summary>
	[SerializeField]
	private GameObject[] battleQuestObjects = null;
	[SerializeField]
	private GameObject[] homeQuestObjects = null;

	/// 表示タイプ
	public DisplayType Type {
		get; private set;
	}
	/// クエストID
	public QuestIdentifier QuestID {
		get; private set;
	}

	public override void Open() {
		base.Open();
		// The event carries QuestID as it stands when this runs. Open(type, id) assigns the new ID
		// before calling OpenWnd, so the event does not send the previous quest.
		EventTrigger trigger = new EventTrigger(new EventQuestInfoParam(this.QuestID));
		trigger.Event_Quest_Enter_QuestInfo();
	}

	public override void Close() {
		base.Close();
		EventTrigger trigger = new EventTrigger();
		trigger.Event_Quest_Exit_QuestInfo();
	}

	/// 実質のopen
	public void Open(DisplayType type, QuestIdentifier quest_id) {
		this.Type = type;
		this.QuestID = quest_id;
		OpenWnd(this);
		
		// index is compared first and then incremented. Block n is active only when type equals
		// enum value n, and any block past the last enum value stays inactive.
		int index = 0;
		foreach (GameObject block in displayTypeObjects) {
			block.SetActive(type == (DisplayType)index++);
		}

		// Labels are filled after OpenWnd. An unknown quest ID leaves the previous quest's text in
		// place.
		UpdateQuestInfo();
	}

	/// 更新
	private void UpdateQuestInfo() {
		// クエストテーブル取得
		QuestTableItem masterData = QuestTableHelper.GetQuestInfo(this.QuestID);
		if (masterData == null) {
			return;
		}
		// 基本
		titleLabel.text = masterData.questName;
		// 提出条件
		descriptionLabel.text = masterData.confimText;
		// 依頼者名
		clientNameLabel.text = masterData.clientName;
		// クエスト種別
		questTypeLabel.text = masterData.successCondition;

		// クエスト進行管理情報取得
		var param = QuestParamManager.FindQuestParam(QuestID);
		// This one flag picks every reward below. For example, true shows firstRewardMoney,
		// firstRewardExp and the first-clear items; false shows rewardMoney and the other regular
		// fields.
		bool isFirst = QuestParamManager.IsCharacterUnexplored(param);

		// 完了状況
		if (collectComplete != null) {
			collectComplete.SetQuest(masterData, param);
		}
		// スタミナ消費
		SetStamina(param != null ? QuestTableHelper.GetStaminaCost(param._masterData, param._serverData) : 0);
		// 報酬品
		SetRewardItem(param, masterData, isFirst);
		// 達成報酬
		SetRewardGold(isFirst ? masterData.firstRewardMoney : masterData.rewardMoney);
		SetRewardExp(isFirst ? masterData.firstRewardExp : masterData.rewardExp);
		SetRewardCrystal(isFirst ? masterData.firstRewardCrystal : masterData.rewardCrystal);
		// 陣営戦ポイント
		SetRewardCampaign(isFirst ? masterData.firstCampaignPoint : masterData.campaignPoint);

		// ホームクエの場合は該当データ以外非表示に
		UIUtility.SetActiveObjects(homeQuestObjects, masterData.quest_potential == 0);
		UIUtility.SetActiveObjects(battleQuestObjects, masterData.quest_potential != 0);

		// エリアテーブル取得して、陣営戦クエストの判定
		QuestAreaLocationData location = QuestAreaLocationTableHelper.GetQuestAreaLocationData(masterData.areaId);
		// A missing location row clears both flags, so the campaign block, both icons and the
		// chain bonus are hidden.
		bool flgGuildQuest = (location != null && location.campaignType == CAMPAIGN_TYPE.GUILD);
		bool flgEventQuest = (location != null && location.campaignType == CAMPAIGN_TYPE.EVENT);

		collectCampaign.SetActive(flgGuildQuest || flgEventQuest);

		eventQuestIcon.enabled = flgEventQuest;
		guildQuestIcon.enabled = flgGuildQuest;
		SetGuildQuestBonus(flgGuildQuest);
	}

	/// スタミナ消費描画
	private void SetStamina(int cost) {
		// A cost of 0 or less hides the block, but the label text is still written.
		bool enabled = cost > 0;
		collectStamina.SetActive(enabled);
		costStaminaLabel.text = cost.ToString();
	}

	/// 対象の装備を取得
	private int GetRewardEquipItem(QuestTableItem info, bool isFirst) {
		// 職業情報取得
		JOB_CATEGORY job = UserInfoModel.Get().GetSelectedCharacter().JobCategory();

		// Any other job category falls through to 0. SetRewardItem treats 0 as no equipment and
		// hides slot 0.
		switch (job) {
		case JOB_CATEGORY.WARRIOR_CATEGORY: return isFirst ? info.firstRewardItemID1 : info.rewardItemID1;
		case JOB_CATEGORY.FIGHTER_CATEGORY: return isFirst ? info.firstRewardItemID2 : info.rewardItemID2;
		case JOB_CATEGORY.MAGICIAN_CATEGORY: return isFirst ? info.firstRewardItemID3 : info.rewardItemID3;
		}

		return 0;
	}

	/// 報酬アイテム取得
	private QuestTableItem.BountyStackItem[] GetRewardStackedItems(QuestParam param, QuestTableItem info, bool isFirst) {
		// Always three entries. SetRewardItem reads entry i - 1 for slot i, so rewardItems can
		// have at most four slots.
		var items = new QuestTableItem.BountyStackItem[3];

		// Three tiers. If the quest is unexplored for both character and user, the once-only items
		// are shown. If it is unexplored for the character only, the first-clear items are shown.
		// Otherwise the regular items are shown.
		if (isFirst) {
			// 時間一発
			if (QuestParamManager.IsUserUnexplored(param)) {
				items[0] = info.onceRewardStackItem1;
				items[1] = info.onceRewardStackItem2;
				items[2] = info.onceRewardStackItem3;
			} else {
				items[0] = info.firstRewardStackItem1;
				items[1] = info.firstRewardStackItem2;
				items[2] = info.firstRewardStackItem3;
			}
		} else {
			items[0] = info.rewardStackItem1;
			items[1] = info.rewardStackItem2;
			items[2] = info.rewardStackItem3;
		}
		return items;
	}

	/// 報酬品
	private void SetRewardItem(QuestParam param, QuestTableItem info, bool isFirst) {
		// 装備
		int id = GetRewardEquipItem(info, isFirst);
		// Slot 0 is always the equipment reward. The item is set even when the slot is hidden.
		rewardItems[0].gameObject.SetActive(id != 0);
		rewardItems[0].SetEquipItem(id);

		// スタックアイテム
		var items = GetRewardStackedItems(param, info, isFirst);
		for (int i = 1; i < rewardItems.Length; i++) {
			var item = items[i - 1];
			// A stack item with a null code hides its slot.
			rewardItems[i].gameObject.SetActive(item.code != null);
			rewardItems[i].SetStackItem(item);
		}

		// 表示されてるアイテム数を取得
		int itemCount = 0;
		// Real items get their slot index as m_listIndex. activeInHierarchy also depends on the
		// parents being active.
		for (int i = 0; i < rewardItems.Length; i++) {
			if (rewardItems[i].gameObject.activeInHierarchy) {
				rewardItems[i].GetComponent<UILineUpItem>().m_listIndex = i;
				itemCount++;
			}
		}
		// 最低二つ表示する
		for (int i = 0; itemCount < 2 && i < rewardItems.Length; i++) {
			if (!rewardItems[i].gameObject.activeInHierarchy) {
				rewardItems[i].gameObject.SetActive(true);
				rewardItems[i].GetComponent<UILineUpItem>().m_listIndex = 10 + i;	// NULLを消すため
				itemCount++;
			}
		}

		// Runs only after every active state and index has been set, so the layout uses the final
		// set of slots.
		rewardLineup.Reposition();
	}

	/// 報酬ゴールド物欲
	private void SetRewardGold(int num) {
		// Each reward label is optional in the prefab, so a missing one is skipped instead of
		// raising an error.
		if (rewardGoldLabel == null) {
			return;
		}
		rewardGoldLabel.text = num.ToString();
	}
	/// 報酬経験値
	private void SetRewardExp(int num) {
		if (rewardExpLabel == null) {
			return;
		}
		rewardExpLabel.text = num.ToString();
	}
	/// 報酬クリスタル
	private void SetRewardCrystal(int num) {
		if (rewardCrystalLabel == null) {
			return;
		}
		rewardCrystalLabel.text = num.ToString();
	}
	/// 報酬陣営戦ポイント
	private void SetRewardCampaign(int num) {
		if (rewardCampaignLabel == null) {
			return;
		}
		rewardCampaignLabel.text = num.ToString();
	}

	/// 陣営戦チェインボーナス
	private void SetGuildQuestBonus(bool isGuildQuest) {

		if (!isGuildQuest) {
			//何もしない
			collectCampaignBonus.SetActive(false);
			return;
		}
		CampaignQuestRankingModel model = CampaignQuestRankingModel.Get();
		// An expired chain hides the bonus even for guild quests.
		if (model.Info.IsChainExpired) {
			//チェイン時間オーバー
			collectCampaignBonus.SetActive(false);
			return;
		}

		// 獲得ボーナス量を可視化して表示する
		collectCampaignBonus.SetActive(true);
		// chainRate is placed into the format string from string table entry (72, 18).
		string campaignText = string.Format(StringTableHelper.GetStringData(72, 18), model.Info.chainRate);
		campaignBonusLabel.text = campaignText;
	}

	[SerializeField]
	private GameObject collectCampaignBonus			= null;
	[SerializeField]
	private UILabel campaignBonusLabel				= null;

	[SerializeField]
	private GameObject collectStamina				= null;

	[SerializeField]
	private UILineUp rewardLineup					= null;
	[SerializeField]
	private UIQuestDetailRewardItem[] rewardItems	= null;
	[SerializeField]
	private UIQuestDetailComplete collectComplete	= null;						// インスペクタ変数
	[SerializeField]
	private UILabel rewardGoldLabel					= null;
	[SerializeField]
	private UILabel rewardExpLabel					= null;
	[SerializeField]
	private UILabel rewardCrystalLabel				= null;

	[SerializeField]
	private GameObject collectCampaign				= null;
	
	[SerializeField]
	private UILabel rewardCampaignLabel				= null;
	[SerializeField]
	private UISprite eventQuestIcon		= null;
	[SerializeField]
	private UISprite guildQuestIcon		= null;
	[SerializeField]
	private UILabel costStaminaLabel		= null;

	[SerializeField]
	private UILabel titleLabel				= null;
	[SerializeField]
	private UILabel clientNameLabel			= null;
	[SerializeField]
	private UILabel descriptionLabel		= null;
	[SerializeField]
	private UILabel questTypeLabel			= null;

	// ボタンハンドラ
	void OnQuestSelectCancel(GameObject gameobject) { Close(); }
	void OnQuestSelectQuick(GameObject gameobject) {
		QuestTableItem row = QuestTableHelper.GetQuestInfo(QuestID);
		if (row == null) {
			return;
		}

		// A player already in a party gets a dialog and no room request is sent.
		if (InstancePartyModel.Get().IsJoinedParty) {
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(72, 1000), null);
			return;
		}
		// シングルクエストは部屋作成スキップ
		if (row.is_single) {
			QuestRoomModel.RequestSimpleRoomMake(QuestID, null);
		} else {
			// If quick match fails, the callback falls back to a hunting room or to the room-make
			// flow, chosen by is_huntingfield.
			QuestRoomModel.RequestQuickMatch(QuestID, result => {
				// クイックマッチに失敗した場合は部屋作成を促す
				if (result == false) {
					if (row.is_huntingfield) {
						CreateHuntingRoom();
					} else {
						OnQuestSelectRoomMake();
					}
				}
			});
		}
	}

	void OnHomeQuestStart(GameObject gameobject) {
		var trigger = new EventTrigger(new EventQuestParam(this.QuestID));
		// The start event is raised only from the order event's result, so ordering always comes
		// first. OnHomeQuestChange runs the same sequence.
		trigger.OnResult = () => {
			var trigger2 = new EventTrigger();
			trigger2.Event_Quest_HomeQuestStart();
		};
		trigger.Event_Quest_Order();
	}

	void OnHomeQuestChange(GameObject gameobject) {
		var trigger = new EventTrigger(new EventQuestParam(this.QuestID));
		trigger.OnResult = () => {
			var trigger2 = new EventTrigger();
			trigger2.Event_Quest_HomeQuestStart();
		};
		trigger.Event_Quest_Order();
	}

	/// ハンティングルーム専用(ロジックのみ)
	private void CreateHuntingRoom() {
		// 部屋の人数設定はフリーに設定する
		QuestRoomModel.Get().SlotSetting.SetFree();

		// バトルシーンにいない場合は普通に
		if (MonoInstance<BattleScene>.GetInstance() == null) {
			QuestRoomModel.RequestRoomMake(QuestID, false, null);
			return;
		}
		QuestRoomModel.RequestInviteCharactersToRoom(() => {
			Close();
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(72, 15), null);
		});
	}

	// 誰かを誘うのやめるボタン
	void OnQuestSelectRoomMake() {
		// パーティ編成状況の確認（＆ウィンドウ制御）
		InstancePartyModel.Get().CheckPartyForBattle(
			() => {
				QuestTableItem row = QuestTableHelper.GetQuestInfo(QuestID);
				if (row == null)
					return;

				if (row.is_huntingfield) {
					CreateHuntingRoom();
				} else if (row.is_single) {
					//パーティプレイ中はスキップ
					if (InstancePartyModel.Get().IsJoinedParty) {
						CommonDialog.Open_Ok(StringTableHelper.GetStringData(65, 69), null);
					} else {
						QuestRoomModel.RequestSimpleRoomMake(QuestID, null);
					}
				} else {
					// For multiplayer quests that are not hunting fields, this opens the
					// room-setting window with the quest ID set before it opens.
					WindowManager.PerformedToCreateAndWindow<UIQuestRoomSetting>(wnd => {
						wnd.QuestID = QuestID;
						OpenWnd(wnd);
					}, Window.WindowIndex.QuestRoomSetting);
				}
			});
	}

	void OnQuestChangeCancel(GameObject gameobject) { Close(); }
	void OnQuestChangeDecision(GameObject gameobject) {
		//クエスト変更
		QuestRoomModel.RequestQuestChange(QuestID, (AcceptQuestResponse res, QuestIdentifier? id) => {
			// Passes the server's accept-quest response to the current BattleScene instance.
			MonoInstance<BattleScene>.GetInstance().OnRecvAcceptQuest(res);
		});
	}

	void OnQuestConfirmation(GameObject gameobject) { Close(); }
}
