/*
 * Runs the standby room screen shown before a quest starts. It subscribes to the quest room model
 * on Awake and unsubscribes on destroy, and each model change refreshes the slots, the
 * help-request state and the room sign. Once StartCountDown is called, Update drives a per-frame
 * countdown sprite until CancelCountDown. In shared-monster areas, SetQuestInfo restarts a
 * coroutine that polls monster HP at an interval and forces an escape when the result reports time
 * over. Opened can run a support member selection that sends the chosen NPCs to the server, and
 * the button handlers send start, leave, temporary leave and help requests through the network
 * sender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using Griffon.Models;
using Griffon.mission_protocol;

/// <summary>
/// 待機部屋UI
/// </summary>
public class StandbyRoomUI : StandbyRoomUIBase
{
	/// <summary>
	/// 「クエストを選択する」ボタン
	/// </summary>
	[SerializeField]
	protected GameButton	m_questSelectBtn;
	/// <summary>
	/// カウントダウンパーツ
	/// </summary>
	[SerializeField]
	private GameObject		m_countDownParts;
	/// <summary>
	/// カウントダウン数字
	/// </summary>
	[SerializeField]
	private UISprite		m_countDownNumber;
	/// <summary>
	/// Hidden by InitializeQuestRoom; the leave menu root is kept inactive until something else
	/// shows it.
	/// </summary>
	[SerializeField]
	private GameObject		leaveRoot;
	/// <summary>
	/// Played in reverse by OnClickCloseLeave, which disables its object once the reverse finishes.
	/// </summary>
	[SerializeField]
	private Animation		leaveAnim;
	[SerializeField]
	private GameButton		tempLeaveButton;
	/// <summary>
	/// スタミナ不足の時に表示するボタン
	/// </summary>
	[SerializeField]
	private GameObject		m_StaminaLowButton;
	/// <summary>
	/// ギルドクエストの連戦回復必要時間ウィンドウ
	/// </summary>
	[SerializeField]
	private WindowBase campaignComboRestTime;
	/// <summary>
	/// 救助依頼依頼好調の人数ラベル
	/// </summary>
	[SerializeField]
	private UILabel helpQuestLabel;
	/// <summary>
	/// 救助依頼を送るボタン
	/// </summary>
	[SerializeField]
	private GameButton helpQuestButton;
	/// <summary>
	/// 救助依頼部屋専用アイコン
	/// </summary>
	[SerializeField]
	private GameObject helpQuestRoomSign;
	/// <summary>
	/// 国家クエスト制限時間の表示ウィンドウ
	/// </summary>
	[SerializeField]
	private UIShareMonsterBtlLimitTimer sharedMonsterLimitTime;

	/// <summary>
	/// カウントダウン中かどうか
	/// </summary>
	private bool m_isCountDown;
	/// <summary>
	/// カウントダウン秒数
	/// </summary>
	private int m_countDownSec;
	/// <summary>
	/// カウントダウン用無常時間
	/// </summary>
	private float m_totalCountTime;

	/// <summary>
	/// Set in SetQuestInfo from the quest table row, and false when no row exists; GetMenuType
	/// reads it to choose the option menu type.
	/// </summary>
	private bool isHuntingfieldQuest = false;

	/// <summary>
	/// Seconds between shared-monster HP polls in UpdateSharedMonsterHP; a negative value ends the
	/// coroutine before any poll.
	/// </summary>
	[SerializeField]
	private float ShareMonsterHpUpdatePitch = 30f;

	/// <summary>
	///インスタンス生成時処理
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		// Paired with the removal in OnDestroy; otherwise the model would keep calling
		// OnChangeQuestRoomModel on a destroyed screen.
		QuestRoomModel.Get().OnChange += OnChangeQuestRoomModel;
	}

	/// <summary>
	/// ユニティ：インスタンス削除時処理
	/// </summary>
	protected override void OnDestroy()
	{
		base.OnDestroy();

		WindowManager.Delete(Window.WindowIndex.StaminaCharge);
		QuestRoomModel.Get().OnChange -= OnChangeQuestRoomModel;
		// Stops the coroutine by name; Unity's string overload only stops coroutines started with
		// a string, which matches the StartCoroutine("UpdateSharedMonsterHP") call in
		// SetQuestInfo.
		StopCoroutine("UpdateSharedMonsterHP");
	}

	/// <summary>
	/// Update is called once per frame. 
	/// </summary>
	protected override void Update()
	{
		base.Update();
		// Runs every frame but returns at once unless a countdown is active.
		UpdateCountDown();
	}

	protected override void Opened()
	{
		base.Opened();

		QuestRoomModel model = QuestRoomModel.Get();
		// The flag is cleared before the detail opens, so a single recommendation shows the detail
		// once.
		if (model.IsRecommend)
		{
			model.IsRecommend = false;
			OpenQuestDetail();
		}

		GriffonData.QuestAreaLocationData area = UserInfoModel.Get().WebRoomInfo.GetQuestAreaInfo();
		// Only the nationality campaign opens the limit timer; OnEndQuestAnimation closes it for
		// other campaign types.
		if (area.campaignType == CAMPAIGN_TYPE.NATIONALITY)
		{
			sharedMonsterLimitTime.Open();
		}

		/// サポートキャラクター選択
		var slot_setting = QuestRoomModel.Get().SlotSetting;
		if (slot_setting.IsOpenSupportSelect == true)
		{
			SupportMemberListModel.Get().Request((member_model) => 
			{
				List<MemberInfoModel> member_list = member_model.GetMemberInfoList(); 

				/// 離席者のみのキャラクターの選択（RoomModels[]を更新）を求める

				System.Action<SortedList<int, SelectUserInfo>, UICommonSimpleMultipleUsersList> OnUpdateSetting = (select_users, select_wnd) =>{
					slot_setting.SetNpc(select_users);
					SupportMemberListModel.Get().ResetRequestTime();

					/// サーバに申請したい（QuestRoomの情報を更新）
					QuestRoomModel.RequestInviteCharactersToRoom(() =>{
						WindowBase.CloseWnd(select_wnd);
						NetworkManager.SenderCL((sender_cl) => {
							sender_cl.request_standbyroom_updateinformation(0);
						});
					});
				};

				// With no support members, an empty selection is applied without opening a window,
				// and a message appears only if its string exists.
				if (member_list.Count == 0)
				{
					OnUpdateSetting(new SortedList<int, SelectUserInfo>(), null);

					string massage = StringTableHelper.GetStringData(StringTable.ID.UI_COMMON, 41);
					if (!string.IsNullOrEmpty(massage))
					{
						CommonDialog.Open_Ok(massage);
					}
				}
				else
				{
					WindowManager.PerformedToCreateAndWindow<UICommonSimpleMultipleUsersList>((window) =>{ 
						window.OnDecisionOfUsers = ((obj) => 
						{
							/// 離席者の選択完了
							OnUpdateSetting(obj, window);
						});

						window.OnCancel = () => 
						{
							/// 離席者の選択をやめる（RoomModels[]を更新）
							OnUpdateSetting(new SortedList<int, SelectUserInfo>(), window);
						};

						window.Title = StringTableHelper.GetStringData(StringTable.ID.UI_COMMON, 40);
						window.RequestOpen(member_list, slot_setting.NpcList, 1);
					}, Window.WindowIndex.CommonSimpleMultipleUsersList);
				}
			});
		}
	}

	protected override void OnBuyTheItem(ShopModel model, List<int> update_list)
	{
		base.OnBuyTheItem(model, update_list);
		// The coin display is refreshed only when gold is among the updated items.
		if (update_list.Exists((obj)=> obj == (int)STACKED_ITEM_CODE.GOLD))
		{
			StackItemModelInfo coin = StackItemModel.Get().GetInfo(STACKED_ITEM_CODE.GOLD);
			ChangeCoin((uint)coin.Count);
		}
	}

	private void UpdateCountDown()
	{
		if ( !m_isCountDown ) return;
		m_totalCountTime += Time.deltaTime;

		// Truncates toward zero: with 5 seconds and 2.3 elapsed, (int)2.7 is 2 and the sprite
		// becomes "count_number2". After the time runs out the value stays clamped at 0 until the
		// countdown is cancelled.
		int newCountDown = (int)(m_countDownSec - m_totalCountTime);
		if ( newCountDown < 0 ) newCountDown = 0;

		m_countDownNumber.spriteName = "count_number" + newCountDown.ToString();

		return;
	}

	public void InitializeQuestRoom(GriffonData.QuestIdentifier questId, uint coin)
	{
		// Quest info is set first so the slot count and stamina cost exist before the model-driven
		// refresh at the end; the countdown and leave menu are then reset to hidden.
		this.SetQuestInfo(questId);
		this.SetupCoin(coin);
		m_isCountDown = false;
		m_countDownParts.SetActive(false);
		this.Initialize(false);
		this.leaveRoot.SetActive(false);

		this.OnChangeQuestRoomModel(QuestRoomModel.Get());

		ChatLogModel.GetStandbyRoomChat().ResetLog();
	}


	private IEnumerator UpdateSharedMonsterHP() 
	{
		// A negative interval turns polling off for this quest.
		if (ShareMonsterHpUpdatePitch < 0f)
		{
			yield break;
		}

		while(true)
		{
			/// n秒毎に確認
			yield return new WaitForSeconds(this.ShareMonsterHpUpdatePitch);

			var info = UserInfoModel.Get().WebRoomInfo.GetQuestInfo();
			// A missing quest info skips this round and waits for the next interval.
			if (info == null)
			{
				/// イレギュラー、この時点でクエスト情報が取れないことはありえない
				continue;
			}

			bool isTimeOver = false;
			// The callback sets isTimeOver through a closure. A null ratio means time over and
			// shows a dialog whose button escapes the battle; any other ratio updates the room's
			// monster HP.
			var waitUpdate = QuestRoomModel.UpdateSharedMonsterHP((hpRatio) =>
			{
				/// 国家クエストの討伐済みチェックは残り時間ではなくhp
				isTimeOver = hpRatio == null;
				if (isTimeOver == false)
				{
					/// 部屋情報に必要なのは討伐済みかどうかの変化だけ
					questInfo.UpdateStandByRoomSharedMonsterHp(hpRatio);
					return;
				}

				/// 間に合わなかった人はキャンセル（戻れないやつ）
				const int TimeOverId = 302;
				string text = StringTableHelper.GetStringData(StringTable.ID.UI_QUEST, TimeOverId);

				CommonDialog.Open_Ok(text, (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) =>
				{
					/// 脱出
					BattleScene.GetInstance().OnBattleEscape();
					dialog.Close();
				});
			});

			// The returned enumerator is stepped by hand, one MoveNext per frame, so the flag is
			// read only after the update has fully finished.
			while (waitUpdate.MoveNext())
			{
				yield return null;
			}

			if(isTimeOver == true)
			{
				/// タイムオーバー時はコルーチンを終了
				yield break;
			}
		}
	}

	protected override void OnEndQuestAnimation()
	{
		GriffonData.QuestAreaLocationData areaInfo = UserInfoModel.Get().WebRoomInfo.GetQuestAreaInfo();
		// The timer is closed only when it is open and the area is not a nationality campaign.
		if (areaInfo.campaignType != CAMPAIGN_TYPE.NATIONALITY && sharedMonsterLimitTime.IsOpen())
		{
			sharedMonsterLimitTime.Close();
		}
	}

	/// <summary>
	/// クエスト情報設定
	/// </summary>
	/// <param name="quest">クエスト情報</param>
	protected override void SetQuestInfo( GriffonData.QuestIdentifier questId )
	{
		QuestParam quest = QuestParamManager.FindQuestParam(questId);
		UpdateQuestInfo(quest);
		var questTableData = QuestTableHelper.GetQuestInfo(questId);
		// A quest with no table row is treated as not a hunting field.
		this.isHuntingfieldQuest = (questTableData != null)
			? questTableData.is_huntingfield
			: false;
		// A single-player quest allows one slot; any other quest allows MaxCharacterSlot.
		this.SetAvailableSlotCount((quest._masterData.is_single) ? 1 : MaxCharacterSlot);
		this.m_characterInfoRoot.SetQuestInfo(quest);
		this.requiredStamina = QuestTableHelper.GetStaminaCost(quest._masterData, quest._serverData);
		this.UpdateButtonStatus();
		this.UpdateGuildQuestComboRestTime(questId);

		// Any running poll is stopped before deciding whether to start one, so repeated
		// SetQuestInfo calls never leave two polls running.
		this.StopCoroutine("UpdateSharedMonsterHP");
		GriffonData.QuestAreaLocationData areaInfo = UserInfoModel.Get().WebRoomInfo.GetQuestAreaInfo();
		if (areaInfo != null && QuestAreaLocationTableHelper.IsSharedMonsterQuestArea(areaInfo))
		{
			/// 国家クエストなら専用のアップデートを使用
			base.StartCoroutine("UpdateSharedMonsterHP");
		}
	}

	/// <summary>
	/// クエスト出発開始カウントダウン
	/// </summary>
	/// <param name="countdownSec">カウントダウン秒数</param>
	public override void StartCountDown( int countdownSec )
	{
		// Elapsed time is reset, so a countdown of 3 shows 3 on the next frame.
		m_countDownSec = countdownSec;
		m_totalCountTime = 0;
		m_isCountDown = true;
		m_countDownParts.SetActive(true);
	}

	/// <summary>
	/// クエスト出発開始カウントダウンキャンセル
	/// </summary>
	public override void CancelCountDown()
	{
		m_totalCountTime = 0;
		m_isCountDown = false;
		m_countDownParts.SetActive(false);
	}

	protected override void UpdateButtonStatus()
	{
		base.UpdateButtonStatus();

		// ホストのみ表示
		m_questSelectBtn.gameObject.SetActive(BtlUIMain.IsRoomMaster);

		// クエスト中は活性
		m_questSelectBtn.SetButtonLock( false );

		// When stamina is low, the start button is unlocked and the low-stamina button is placed
		// at the start button's parent position.
		bool lowStamina = HasStaminaLow();
		isEnoughStamina = !lowStamina;

		// ゲームスタートボタンか
		if (lowStamina == true)
		{
			m_gameStartBtn.SetButtonLock(false);
		}

		// スタミナローボタンの調整
		Vector3 pos = m_gameStartBtn.transform.parent.localPosition;
		// For non-hosts the low-stamina button is centred horizontally (x = 0), while y and z keep
		// the start button's position.
		if (!BtlUIMain.IsRoomMaster)
		{
			pos.x = 0.0f;
		}
		m_StaminaLowButton.transform.localPosition = pos;
		m_StaminaLowButton.SetActive(lowStamina);
		// スタミナローボタンは操作可能のはずなので、ロックしない

		this.UpdateHelpQuest(QuestRoomModel.Get());
	}

	/// <summary>
	/// モデルが変更されました
	/// </summary>
	/// <param name="model"></param>
	private void OnChangeQuestRoomModel(QuestRoomModel model)
	{
		// Called on every model change and once from InitializeQuestRoom, so the slots and help
		// state match the current model.
		this.UpdateSlotStatus(model);
		this.m_characterInfoRoot.SetHelpQuest(model.IsHelpQuest);
		this.helpQuestRoomSign.SetActive(model.IsHelpQuest);
		this.UpdateHelpQuest(model);
	}

	/// <summary>
	/// ギルドクエスト報酬取得時間の真偽に合わせてウィンドウを調整します
	/// </summary>
	private void UpdateGuildQuestComboRestTime(GriffonData.QuestIdentifier questId)
	{
		// Stays false when the quest or area row is missing, which closes the combo rest-time
		// window.
		bool isDuringGuildQuest = false;
		var questTableData = QuestTableHelper.GetQuestInfo(questId);
		if (questTableData != null)
		{
			var questAreaTableData = QuestAreaLocationTableHelper.GetQuestAreaLocationData(questTableData.areaId);
			if (questAreaTableData != null)
			{
				isDuringGuildQuest = QuestAreaParamManager.IsDuringGuildQuest(questAreaTableData);
			}
		}

		if (isDuringGuildQuest)
		{
			WindowBase.OpenWnd(campaignComboRestTime);
		}
		else
		{
			WindowBase.CloseWnd(campaignComboRestTime);
		}
	}

	private void UpdateHelpQuest(QuestRoomModel model)
	{
		var user = UserInfoModel.Get().GetSelectedCharacter();
		// With no selected character the count is 0, and the help button is then locked.
		int remainingCount = user != null ? user.RemainingHelpquestRoomCount : 0;
		var isRoomMaster = BtlUIMain.IsRoomMaster;
		var isHelpable = this.questInfo.MasterData.helpable;

		/// 文字
		this.helpQuestLabel.text = string.Format(StringTableHelper.GetStringData(StringTable.ID.UI_QUEST, 300), remainingCount);
		/// ボタン
		this.helpQuestButton.gameObject.SetActive(isRoomMaster && isHelpable);
		this.helpQuestButton.SetButtonLock(model.IsHelpQuest || !(remainingCount > 0));
	}

	//--------------------------------------------------------------
	// ゲームスタートボタンクリック
	//
	/// <summary>
	/// ゲームスタートボタンクリックイベントハンドラ
	/// </summary>
	protected override void GameStartBtn_Click()
	{
		NetworkManager networkMgr = NetworkManager.GetInstance();
		// Both buttons are locked before the start request is sent. If the manager or sender is
		// missing, nothing is locked and nothing is sent.
		if (networkMgr != null && networkMgr.GetSender() != null)
		{
			// 押せなくする
			m_questSelectBtn.SetButtonLock(true);
			m_gameStartBtn.SetButtonLock( true );
			networkMgr.GetSender().Sendstandbyroom_request_game_start(0);
		}
	}

	protected override void GoToHomeBtn_Click()
	{
		OnClickLeave();
	}

	private void OnClickLeave()
	{
		TemporaryLeaveModel.Get().LeaveRoomCompletely(result =>
		{
			// The battle escape runs only when leaving the room succeeded.
			if (result)
			{
				BattleScene.GetInstance().OnBattleEscape();
			}
		});
	}

	private void OnClickTemporaryLeave()
	{
		CommonDialog.Open_OkCancel(
			StringTableHelper.GetStringData(StringTable.ID.UI_QUEST , 5),
			(result, select, dialog) =>
			{
				// The dialog is closed on both OK and Cancel; only OK stops recording and sends
				// the temporary-leave request.
				switch (select)
				{
				// キャンセル
				case CommonDialog.ButtonType.CANCEL:
					break;
				// OK
				case CommonDialog.ButtonType.OK:
					// 録画の停止処理
					RecordVideoModel.Get().StopRecording();

					Logger.Debug("Sendrequest_temporary_leaving");
					NetworkManager networkMgr = NetworkManager.GetInstance();
					if (networkMgr != null && networkMgr.GetSender() != null)
					{
						networkMgr.GetSender().Sendrequest_temporary_leaving(0);
					}
					break;
				}
				dialog.Close();
			});
	}

	private void OnClickCloseLeave()
	{
		ActiveAnimation.Play(this.leaveAnim, "CommonFrontUI", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterReverse);
		EventTriggerExtensions.Event_Battle_Standby_Exit_LeaveRoomMenu(new EventTrigger());
	}

	private void OnClickHelpQuest()
	{
		// The help button is locked inside the send callback, after the request; a later
		// UpdateHelpQuest recomputes the lock from the model.
		NetworkManager.SenderCL((obj) =>
		{
			Logger.Debug(" => request_call_questhelp");
			obj.Sendrequest_call_questhelp(0);
			/// リクエストが忙しいので多重にたたけないようにロック
			this.helpQuestButton.SetButtonLock(true);
		});
	}

	protected override UIBattleOptionMenu.OptionUserType GetMenuType()
	{
		// Hunting field quests use the hidden-setting menu; all other quests keep the base menu
		// type.
		if (isHuntingfieldQuest)
		{
			return UIBattleOptionMenu.OptionUserType.SettingHiddenStandbyRoom; 
		}

		return base.GetMenuType();
	}
}
