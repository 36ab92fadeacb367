/*
 * A quest detail window that shows a shared monster. It fills fixed reward slots, a map image of
 * the quest area, and the shared monster's icon and area timer. Open(type, id) reuses
 * UIQuestDetail.DisplayType, so the display blocks follow that enum's order. Reward selection
 * follows the same first-clear and once-only tiers as UIQuestDetail, but there is no slot hiding
 * or padding. The button handlers follow the same room-making flow as UIQuestDetail.
 */
using UnityEngine;
using System;
using Game;
using Game.NewResources;
using Griffon;
using Griffon.Models;

using Solleren.Griffon.Network;

using GriffonData;


[AddComponentMenu("GriffonUnity/Window/QuestDetail/UIQuestDetailLimited")]
public class UIQuestDetailLimited : WindowBase {

	/// インスペクタ変数
	[SerializeField]
	GameObject[] displayTypeObjects = null;

	/// 表示タイプ
	public UIQuestDetail.DisplayType Type
	{
		get; private set;
	}

	/// クエストID
	public QuestIdentifier QuestID {
		get; private set;
	}

	public override void Open() 
	{
		base.Open();
		EventTrigger trigger = new EventTrigger(new EventQuestInfoParam(this.QuestID));
		trigger.Event_Quest_Enter_QuestInfo();
	}

	public override void Close()
	{
		base.Close();
		EventTrigger trigger = new EventTrigger();
		trigger.Event_Quest_Exit_QuestInfo();
	}

	/// 実質のopen
	public void Open(UIQuestDetail.DisplayType type, QuestIdentifier quest_id) 
	{
		this.Type = type;
		this.QuestID = quest_id;
		OpenWnd(this);

		int index = 0;
		foreach (GameObject block in displayTypeObjects) {
			block.SetActive(type == (UIQuestDetail.DisplayType)index++);
		}

		UpdateQuestInfo();
	}

	/// 更新
	private void UpdateQuestInfo() {
		// クエストテーブル取得
		var masterData = QuestTableHelper.GetQuestInfo(this.QuestID);
		if (masterData == null) 
		{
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
		// A missing progress record counts as not first, so the regular rewards are shown.
		bool isFirst = param != null ? QuestParamManager.IsCharacterUnexplored(param) : false;

		// スタミナ消費
		int cost = param != null ? QuestTableHelper.GetStaminaCost(param._masterData, param._serverData) : 0;
		// The label is always written; no stamina block is hidden here.
		costStaminaLabel.text = cost.ToString();

		//本体の情報取得：職業ごと
		JOB_CATEGORY job = UserInfoModel.Get().GetSelectedCharacter().JobCategory();
		// A job category other than the three listed leaves the main reward slot showing whatever
		// it held before.
		if(isFirst){
			switch(job) {
			case JOB_CATEGORY.WARRIOR_CATEGORY:		mainRewardItem.SetEquipItem(masterData.firstRewardItemID1); break;
			case JOB_CATEGORY.FIGHTER_CATEGORY:		mainRewardItem.SetEquipItem(masterData.firstRewardItemID2); break;
			case JOB_CATEGORY.MAGICIAN_CATEGORY:			mainRewardItem.SetEquipItem(masterData.firstRewardItemID3); break;
			}

			// This branch runs only when isFirst is true, which needs a non-null param.
			if(QuestParamManager.IsUserUnexplored(param)) {
				// 初一回
				subRewardItem1.SetStackItem(masterData.onceRewardStackItem1.code, masterData.onceRewardStackItem1.count);
				subRewardItem2.SetStackItem(masterData.onceRewardStackItem2.code, masterData.onceRewardStackItem2.count);
				subRewardItem3.SetStackItem(masterData.onceRewardStackItem3.code, masterData.onceRewardStackItem3.count);
			} else {
				// 初回報酬
				subRewardItem1.SetStackItem(masterData.firstRewardStackItem1.code, masterData.firstRewardStackItem1.count);
				subRewardItem2.SetStackItem(masterData.firstRewardStackItem2.code, masterData.firstRewardStackItem2.count);
				subRewardItem3.SetStackItem(masterData.firstRewardStackItem3.code, masterData.firstRewardStackItem3.count);
			}
		} else {
			switch(job) {
			case JOB_CATEGORY.WARRIOR_CATEGORY:		mainRewardItem.SetEquipItem(masterData.rewardItemID1);	break;
			case JOB_CATEGORY.FIGHTER_CATEGORY:		mainRewardItem.SetEquipItem(masterData.rewardItemID2);	break;
			case JOB_CATEGORY.MAGICIAN_CATEGORY:			mainRewardItem.SetEquipItem(masterData.rewardItemID3);	break;
			}

			// All three sub slots are always set, whatever their codes hold.
			subRewardItem1.SetStackItem(masterData.rewardStackItem1.code, masterData.rewardStackItem1.count);
			subRewardItem2.SetStackItem(masterData.rewardStackItem2.code, masterData.rewardStackItem2.count);
			subRewardItem3.SetStackItem(masterData.rewardStackItem3.code, masterData.rewardStackItem3.count);
		}

		// ホームクエの場合は該当データ以外非表示に
		UIUtility.SetActiveObjects(homeQuestObjects, masterData.quest_potential == 0);
		UIUtility.SetActiveObjects(battleQuestObjects, masterData.quest_potential != 0);

		// クエスト情報のマップ画像
		questMapImage.SetupPicture(masterData.areaId);
		SetSharedMonster(masterData);
	}

	/// 共闘モンスターの描画
	private void SetSharedMonster(QuestTableItem info) {
		//出現エリアパネルオープン、残り時間の計算
		sharedMonsterLimitTime.Open(info.areaId);

		// sharedMonsterId is cast to uint for the mob table lookup, and the returned row's iconID
		// is used directly.
		var mob = MobTableHelper.GetMobData((uint)info.sharedMonsterId);
		sharedMonsterIcon.SetupPicture(mob.iconID);
	}

	// インスペクタ変数
	[SerializeField]
	private GameObject[] battleQuestObjects = null;
	[SerializeField]
	private GameObject[] homeQuestObjects = null;
	[SerializeField]
	private UIQuestDetailRewardItem mainRewardItem = null;
	[SerializeField]
	private UIQuestDetailRewardItem subRewardItem1 = null;
	[SerializeField]
	private UIQuestDetailRewardItem subRewardItem2 = null;
	[SerializeField]
	private UIQuestDetailRewardItem subRewardItem3 = null;
	[SerializeField]
	private UILabel costStaminaLabel = null;

	[SerializeField]
	private UILabel titleLabel = null;
	[SerializeField]
	private UILabel clientNameLabel = null;
	[SerializeField]
	private UILabel descriptionLabel = null;
	[SerializeField]
	private UILabel questTypeLabel = null;
	
	[SerializeField]
	private UIQuestDetailMapImage questMapImage = null;	// クエスト地図画像

	[SerializeField]
	private UIMonsterIcon sharedMonsterIcon				= null;
	[SerializeField]
	private UIShareMonsterAreaLimitTimer sharedMonsterLimitTime = null;


	// ボタンハンドラ
	void OnQuestSelectCancel(GameObject gameobject) { Close(); }
	void OnQuestSelectQuick(GameObject gameobject) {
		QuestTableItem row = QuestTableHelper.GetQuestInfo(QuestID);
		if (row == null) {
			return;
		}

		// Being in a party blocks any request and shows a dialog.
		if (InstancePartyModel.Get().IsJoinedParty){
			CommonDialog.Open_Ok (StringTableHelper.GetStringData (72, 1000), null);
			return;
		}

		// シングルクエストは部屋作成スキップ
		if (row.is_single) {
			QuestRoomModel.RequestSimpleRoomMake(QuestID, null);
		} else {
			// A failed quick match falls back to a hunting room or to the room-make flow.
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
		// The home-quest start event is raised only after the order event reports a result.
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
		if (MonoInstance<BattleScene>.GetInstance() == null)  {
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
					if (InstancePartyModel.Get().IsJoinedParty){
						CommonDialog.Open_Ok (StringTableHelper.GetStringData (65, 69), null);
					} else {
						QuestRoomModel.RequestSimpleRoomMake(QuestID, null);
					}
				} else {
					// Multiplayer quests that are not hunting fields open the room-setting window
					// with the quest ID set before it opens.
					WindowManager.PerformedToCreateAndWindow<UIQuestRoomSetting>(wnd => {
						wnd.QuestID = QuestID;
						OpenWnd(wnd);
					}, Window.WindowIndex.QuestRoomSetting);
				}
			});
	}

	void OnQuestChangeCancel(GameObject gameobject) {
		Close();
	}
	void OnQuestChangeDecision(GameObject gameobject) {
		//クエスト変更
		QuestRoomModel.RequestQuestChange(QuestID, (AcceptQuestResponse res, QuestIdentifier? id) => {
			// Passes the accept-quest response to the current BattleScene.
			MonoInstance<BattleScene>.GetInstance().OnRecvAcceptQuest(res);
		});
	}

	void OnQuestConfirmation(GameObject gameobject) {
		Close();
	}
}
