/*
 * Runs the menu tutorial as one state machine over TutorialStep: achievements (100–102), a premium
 * summon with a ticket (200–202), equipping the tutorial weapon (300–302), then End and After.
 * OnEvent reacts to screen enter and exit events, selections and receipts, and each stage acts
 * only while its range check passes. Most stages end by playing a drama and calling BackToHome, so
 * the next Permanent_Enter picks the drama for the new range. The step setter sets
 * TutorialProgressionModel.IsDuringLot when the step becomes Lot or Equipment, and OnDeleteThis
 * clears it.
 */
using UnityEngine;
using System.Collections;
using Griffon;
using Solleren.Griffon.Network;
using Griffon.Models;
using GriffonData;



/// <summary>
/// メニュー機能チュートリアル１
/// </summary>
public class EVT_TUTORIAL_MENU1 : EventScriptStory
{
	/// <summary>
	/// クエストメニューへの誘導先クエスト
	/// </summary>
	private QuestIdentifier afterQuest = new QuestIdentifier( 1200021 );

	/// <summary>
	/// クエストメニューへの誘導先エリア
	/// </summary>
	private QuestAreaIdentifier afterArea = new QuestAreaIdentifier( 10011 );


	/// <summary>
	/// 進行状態
	/// </summary>
	private TutorialStep _step = TutorialStep.Achievement;
	/// <summary>
	/// Only the values Lot and Equipment have side effects: Lot sets IsDuringLot true and Equipment
	/// sets it false. Other values change only the backing field, so the flag stays true through
	/// Lot_1 and Lot_2.
	/// </summary>
	private TutorialStep step
	{
		get
		{
			return _step;
		}
		set
		{
			switch( value )
			{
				case TutorialStep.Lot:
					// グリフォン召喚実際に動作中
					TutorialProgressionModel.IsDuringLot = true;
					break;
				case TutorialStep.Equipment:
					// グリフォン召喚実際に動作中 -> アイテム確認の演出のため一時解除
					TutorialProgressionModel.IsDuringLot = false;
					break;
			}
			_step = value;
		}
	}


	/// <summary>
	/// チュートリアルの進行段階
	/// </summary>
	private enum TutorialStep
	{
		None = 0,
		/// <summary>
		/// Stages are grouped by hundreds so one comparison covers a stage and its sub-steps. For
		/// example, Achievement_2 takes 102 by implicit increment and is still below Lot (200).
		/// </summary>
		Achievement = 100,
		Achievement_1,
		Achievement_2,
		Lot = 200,
		Lot_1,
		Lot_2,
		Equipment = 300,
		Equipment_1,
		Equipment_2,
		/// <summary>
		/// End lies outside every running range, so only Permanent_Enter acts on it beyond hiding
		/// guides.
		/// </summary>
		End = 400,
		/// <summary>
		/// After is set from the End drama callback. Only then do the quest list, world map and
		/// quest info guides appear.
		/// </summary>
		After = 500,
	}


	/// <summary>
	/// Lot系UIで「封印の頂き花代巡りのはじまりへと聞こえる」のセリフを再生したかどうか
	/// </summary>
	private bool IsEndLotTopTalk
	{
		get;
		set;
	}

	/// <summary>
	/// Lot系UIで「姫様に聖属性のラズベリーアクスを渡す」のセリフを再生したかどうか
	/// </summary>
	private bool IsEndLotSelectTalk
	{
		get;
		set;
	}

	/// <summary>
	/// Home装備系UIで「好きな武器を渡すように伝える」のセリフを再生したかどうか
	/// </summary>
	private bool IsEndHomeEquipTalk
	{
		get;
		set;
	}

	/// <summary>
	/// 抽選を引いたかどうか
	/// </summary>
	private bool IsDrewLot
	{
		get;
		set;
	}


	/// <summary>
	/// 開始時の処理
	/// </summary>
	public override void OnCreate()
	{
        base.OnCreate();
	}

	/// <summary>
	/// 終了時の処理
	/// </summary>
	public override void OnDeleteThis()
	{
		// グリフォン召喚実際に動作中
		TutorialProgressionModel.IsDuringLot = false;
        base.OnDeleteThis();
	}

	/// <summary>
	/// イベント発生時の処理
	/// </summary>
	/// <param name="id"></param>
	/// <param name="trigger"></param>
	/// <returns></returns>
	public override bool OnEvent( ScriptEventID id, EventTrigger trigger )
	{
		if( IsWaitingDelete )
		{
			return false;
		}

		if( base.OnEvent( id, trigger ) )
		{
			return true;
		}

		switch( id )
		{
			// The drama is picked by stage: 1000 for achievements, 2000 for summoning, 3000 or
			// 3010 for equipment, and 4000 at End. At After nothing plays.
			case ScriptEventID.Permanent_Enter:
				if( step < TutorialStep.Lot )
				{
					StartCoroutine( PlayCharacterDrama( GetDramaID(), 1000, () =>
					{
						ShowUINavigation( NavigationEventID.Permanent_Achievement );
					} ) );
				}
				else if( step < TutorialStep.Equipment )
				{
					StartCoroutine( PlayCharacterDrama( GetDramaID(), 2000, () =>
					{
						ShowUINavigation( NavigationEventID.Permanent_Gacha );
					} ) );
				}
				else if( step < TutorialStep.End )
				{
					// Drama 3000 plays at most once, and only if a ticket draw happened and
					// IsSecondJob is false. Every other equipment-stage entry plays 3010.
					if( !IsEndHomeEquipTalk )
					{
						IsEndHomeEquipTalk = true;
						if( IsDrewLot && !IsSecondJob() )
						{
							StartCoroutine( PlayCharacterDrama( GetDramaID(), 3000, () =>
							{
								ShowUINavigation( NavigationEventID.Permanent_Equipment );
							} ) );
						}
						else
						{
							StartCoroutine( PlayCharacterDrama( GetDramaID(), 3010, () =>
							{
								ShowUINavigation( NavigationEventID.Permanent_Equipment );
							} ) );
						}
					}
					else
					{
						StartCoroutine( PlayCharacterDrama( GetDramaID(), 3010, () =>
						{
							ShowUINavigation( NavigationEventID.Permanent_Equipment );
						} ) );
					}
				}
				else if( step == TutorialStep.End )
				{
					// The 4000 callback starts QuestFinish and moves the step to After, so this
					// branch does not run again.
					StartCoroutine( PlayCharacterDrama( GetDramaID(), 4000, () =>
					{
						// クエストクリア演出＆シーン遷移
						StartCoroutine( QuestFinish() );
						// ワールドメニュー以外のクエストの誘導を表示
						ShowUINavigation( NavigationEventID.Permanent_Quest );

						// 次のチュートリアルに進行
						step = TutorialStep.After;
					} ) );
				}
				break;
			// All three home guides are hidden on exit, whichever stage is active.
			case ScriptEventID.Permanent_Exit:
				// ナビゲーション非表示
				HideUINavigation( NavigationEventID.Permanent_Achievement );
				HideUINavigation( NavigationEventID.Permanent_Gacha );
				HideUINavigation( NavigationEventID.Permanent_Equipment );
				break;
			case ScriptEventID.Quest_Enter_QuestList:
				if( step == TutorialStep.After )
				{
					ShowQuestListUINavigation( afterQuest );
				}
				break;
			case ScriptEventID.Quest_Exit_QuestList:
				HideQuestListUINavigation();
				break;


			case ScriptEventID.Quest_Enter_WorldMap:
				if( step == TutorialStep.After )
				{
					ShowQuestAreaNavigation( afterArea );
				}
				break;


			case ScriptEventID.Quest_Exit_WorldMap:
				HideQuestAreaNavigation();
				break;


			case ScriptEventID.Quest_Enter_QuestInfo:
				if( step == TutorialStep.After )
				{
					var query_info = trigger.Param as EventQuestInfoParam;
					// 開始作戦がチュートリアルで指定した作戦のときだけ
					if( query_info.SelectQuestID == afterQuest )
					{
						// クエスト開始
						ShowUINavigation( NavigationEventID.Quest_InfoOK );
					}
				}
				break;


			case ScriptEventID.Quest_Exit_QuestInfo:
				HideUINavigation( NavigationEventID.Quest_InfoOK );
				break;


			case ScriptEventID.Achievement_Enter:
				// Achievement events are ignored outside steps 100–199.
				if( !IsRunningAchievementTutorial() )
				{
					break;
				}
				if( step == TutorialStep.Achievement )
				{
					// かつて勇者を目指した者に触れよう
					var ach = AchievementModel.Get().GetInfo( EventTutorialConstants.AchievementFirstQuest );
					// If the first-quest achievement can be completed, drama 1100 guides to it and
					// the step becomes Achievement_1. Otherwise drama 1200 plays and the stage
					// ends.
					if( ach != null && ach.CanComplete() )
					{
						step = TutorialStep.Achievement_1;

						StartCoroutine( PlayCharacterDrama( GetDramaID(), 1100, () =>
						{
							ShowAchievementListNavigation( EventTutorialConstants.AchievementFirstQuest );
						} ) );
					}
					else
					{
						// かつて勇者を目指した者に触れよう(受け取った時点)
						StartCoroutine( PlayCharacterDrama( GetDramaID(), 1200, () =>
						{
							// Here the step changes only when the drama ends, unlike
							// Achievement_1, which is set before its drama starts.
							step = TutorialStep.Lot;

							BackToHome();
						} ) );
					}
				}
				else
				{
					ShowAchievementListNavigation( EventTutorialConstants.AchievementFirstQuest );
				}
				break;

			case ScriptEventID.Achievement_Exit:
				HideAchievementListNavigation();
				break;


			case ScriptEventID.Achievement_Enter_Detail:
				if( !IsRunningAchievementTutorial() )
				{
					break;
				}

				var detail_param = trigger.Param as EventSelectAchievementParam;
				// Drama 1300 plays only the first time the target achievement's detail opens at
				// Achievement_1. Any other detail, or a repeat, shows the receive guide directly.
				if( EventTutorialConstants.AchievementFirstQuest == detail_param.info.Data.id )
				{
					if( step == TutorialStep.Achievement_1 )
					{
						step = TutorialStep.Achievement_2;

						StartCoroutine( PlayCharacterDrama( GetDramaID(), 1300, () =>
						{
							ShowUINavigation( NavigationEventID.Achievement_DetailReceive );
						} ) );
					}
					else
					{
						ShowUINavigation( NavigationEventID.Achievement_DetailReceive );
					}
				}
				else
				{
					ShowUINavigation( NavigationEventID.Achievement_DetailReceive );
				}
				// The list guide is hidden in every branch once a detail opens.
				HideAchievementListNavigation();
				break;

			case ScriptEventID.Achievement_Exit_Detail:
				HideUINavigation( NavigationEventID.Achievement_DetailReceive );
				break;


			case ScriptEventID.Achievement_Received:
				if( !IsRunningAchievementTutorial() )
				{
					break;
				}

				HideAchievementListNavigation();

				// Receiving any achievement during this stage ends it. The step becomes Lot, which
				// sets IsDuringLot, before drama 1400 and the return home.
				step = TutorialStep.Lot;

				StartCoroutine( PlayCharacterDrama( GetDramaID(), 1400, () =>
				{
					BackToHome();
				} ) );
				break;


			// グリフォン召喚
			case ScriptEventID.Gacha_Enter:
				break;

			case ScriptEventID.Gacha_Exit:
				break;

			case ScriptEventID.Gacha_Enter_Top:
				if( !IsRunningLotTutorial() )
				{
					break;
				}

				// The top guide is shown at Lot or Lot_1, and the 2100 talk plays only on the
				// first such visit.
				if( step == TutorialStep.Lot || step == TutorialStep.Lot_1 )
				{
					if( !IsEndLotTopTalk )
					{
						IsEndLotTopTalk = true;

						StartCoroutine( PlayCharacterDrama( GetDramaID(), 2100, () =>
						{
							ShowUINavigation( NavigationEventID.Gacha_TopPremium );
						} ) );
					}
					else
					{
						ShowUINavigation( NavigationEventID.Gacha_TopPremium );
					}
				}
				break;

			case ScriptEventID.Gacha_Exit_Top:
				HideUINavigation( NavigationEventID.Gacha_TopPremium );
				break;


			case ScriptEventID.Gacha_Enter_PremiumLineupSelect:
				if( !IsRunningLotTutorial() )
				{
					break;
				}

				var lineup_param = trigger.Param as EventPremiumLineupSelect;
				// Only the position-select type of lineup event leads to the OK guide.
				if( lineup_param.Type == EventPremiumLineupSelect.SelectType.Position )
				{
					if( step == TutorialStep.Lot || step == TutorialStep.Lot_1 )
					{
						if( !IsEndLotSelectTalk )
						{
							IsEndLotSelectTalk = true;

							StartCoroutine( PlayCharacterDrama( GetDramaID(), 2200, () =>
							{
								ShowUINavigation( NavigationEventID.Gacha_PremiumLineupOK );
							} ) );
						}
						else
						{
							ShowUINavigation( NavigationEventID.Gacha_PremiumLineupOK );
						}
					}
				}
				break;

			case ScriptEventID.Gacha_Exit_PremiumLineupSelect:
				break;

			case ScriptEventID.Gacha_Change_PremiumLineupSelect:
				if( !IsRunningLotTutorial() )
				{
					break;
				}

				// A lineup change shows the OK guide again without a talk.
				if( step == TutorialStep.Lot || step == TutorialStep.Lot_1 )
				{
					ShowUINavigation( NavigationEventID.Gacha_PremiumLineupOK );
				}
				break;

			// This check comes before the Lot range check, because Equipment falls outside that
			// range and would otherwise be ignored. It sends the player home with drama 2500.
			case ScriptEventID.Gacha_Enter_PremiumGacha:
				// ホームに戻りアイテムを入手していたら飛ばす
				if( step == TutorialStep.Equipment )
				{
					StartCoroutine( PlayCharacterDrama( GetDramaID(), 2500, () =>
					{
						BackToHome();
					} ) );
					break;
				}

				if( !IsRunningLotTutorial() )
				{
					break;
				}

				if( step == TutorialStep.Lot )
				{
					// With a zero count of this stack item, the summon part is skipped: the step
					// jumps to Equipment, clearing IsDuringLot, and drama 2310 returns home.
					// Otherwise the step moves to Lot_1 and drama 2300 points to the single-ticket
					// button.
					int count = StackItemModel.Get().GetInfo( STACKED_ITEM_CODE.GO1_FRIENDSHIP_POINT ).Count;
					if( count == 0 )
					{
						step = TutorialStep.Equipment;

						StartCoroutine( PlayCharacterDrama( GetDramaID(), 2310, () =>
						{
							HideUINavigation( NavigationEventID.Permanent_Achievement );
							BackToHome();
						} ) );

						break;
					}

					step = TutorialStep.Lot_1;

					StartCoroutine( PlayCharacterDrama( GetDramaID(), 2300, () =>
					{
						ShowUINavigation( NavigationEventID.Gacha_PremiumOnceTicket );
					} ) );

					break;
				}
				else if( step == TutorialStep.Lot_1 )
				{
					// Re-entering at Lot_1 shows the ticket guide without a talk.
					ShowUINavigation( NavigationEventID.Gacha_PremiumOnceTicket );
					break;
				}

				break;

			case ScriptEventID.Gacha_Exit_PremiumGacha:
				HideUINavigation( NavigationEventID.Gacha_PremiumOnceTicket );
				break;

			case ScriptEventID.Gacha_DrawPremiumGachaAtTicket:
				// チュートリアル進行中のみ
				if( !IsRunningLotTutorial() )
				{
					break;
				}

				if( step == TutorialStep.Lot || step == TutorialStep.Lot_1 )
				{
					// A ticket draw marks Lot_2, and the result screen then turns it into
					// Equipment.
					step = TutorialStep.Lot_2;
				}
				break;


			case ScriptEventID.Gacha_Enter_Gacha_Result:
				if( !IsRunningLotTutorial() )
				{
					break;
				}


				if( step == TutorialStep.Lot_2 )
				{
					// IsDrewLot later makes the first equipment-stage home entry play drama 3000
					// instead of 3010.
					IsDrewLot = true;

					step = TutorialStep.Equipment;

					StartCoroutine( PlayCharacterDrama( GetDramaID(), 2400, () =>
					{
						// The callback points to the back button and hides every summon guide
						// shown earlier.
						ShowUINavigation( NavigationEventID.Gacha_BackButton );
						HideUINavigation( NavigationEventID.Gacha_PremiumOnceTicket );
						HideUINavigation( NavigationEventID.Gacha_PremiumLineupOK );
						HideUINavigation( NavigationEventID.Gacha_PremiumLineupWeaponR );
						HideUINavigation( NavigationEventID.Gacha_TopPremium );
					} ) );
				}
				break;

			case ScriptEventID.Equip_Enter_Top:
				if( !IsRunningEquipmentTutorial() )
				{
					break;
				}
				// The equipment-top guide is shown on every entry while the equipment range is
				// active.
				ShowUINavigation( NavigationEventID.Equip_TopEquipment );
				break;

			case ScriptEventID.Equip_Exit_Top:
				HideUINavigation( NavigationEventID.Equip_TopEquipment );
				HideUINavigation( NavigationEventID.Equip_VisibleWeapon );
				HideUINavigation( NavigationEventID.Equip_ListItem );
				break;

			case ScriptEventID.Equip_Enter_CharacterInfo:
				if( !IsRunningEquipmentTutorial() )
				{
					break;
				}

				// アイテムチュートリアルで指定したアイテムをもっていなかったら飛ばす
				if( !IsHaveTutorialWeapon() || IsSecondJob() )
				{
					// Without an unequipped tutorial weapon, or when IsSecondJob is true, the
					// equip steps are skipped: the step jumps to End and drama 3400 returns home.
					step = TutorialStep.End;

					StartCoroutine( PlayCharacterDrama( GetDramaID(), 3400, () =>
					{
						HideUINavigation( NavigationEventID.Permanent_Equipment );
						BackToHome();
					} ) );
					break;
				}


				ShowUINavigation( NavigationEventID.Equip_VisibleWeapon );
				ShowItemUINavigation( NavigationEventID.Equip_ListItem, EventScriptTutorial.GetTutorialSelectItem() );

				// Drama 3100 plays on the first character-info entry, moving the step to
				// Equipment_1; later entries play 3110.
				if( step == TutorialStep.Equipment )
				{
					step = TutorialStep.Equipment_1;
					StartCoroutine( PlayCharacterDrama( GetDramaID(), 3100 ) );
				}
				else if( step != TutorialStep.End )
				{
					StartCoroutine( PlayCharacterDrama( GetDramaID(), 3110 ) );
				}
				break;

			case ScriptEventID.Equip_Enter_ItemList:
				if( !IsRunningEquipmentTutorial() )
				{
					break;
				}

				if( step == TutorialStep.Equipment_1 )
				{
					var param = trigger.Param as EventEquipItemList;
					// 遠距離武器
					if( param.listPosition == EQUIPPED_POSITION.EQUIPPED_POSITION_OTHER_ALL )
					{
						// Drama 3200 plays on each entry to this list. The equip-button guide
						// follows only if the tutorial item is already selected.
						if( IsSelectedItem( EventScriptTutorial.GetTutorialSelectItem() ) )
						{
							StartCoroutine( PlayCharacterDrama( GetDramaID(), 3200, () =>
							{
								ShowUINavigation( NavigationEventID.Equip_ItemListEquipButton );
							} ) );
						}
						else
						{
							HideUINavigation( NavigationEventID.Equip_ItemListEquipButton );
							StartCoroutine( PlayCharacterDrama( GetDramaID(), 3200 ) );
						}
						HideUINavigation( NavigationEventID.Equip_ItemListBackButton );
					}
					else
					{
						HideUINavigation( NavigationEventID.Equip_ItemListEquipButton );
						ShowUINavigation( NavigationEventID.Equip_ItemListBackButton );
					}
				}
				break;

			case ScriptEventID.Equip_Exit_ItemList:
				HideUINavigation( NavigationEventID.Equip_ItemListBackButton );
				break;


			case ScriptEventID.Equip_ItemSelect:
				if( !IsRunningEquipmentTutorial() )
				{
					break;
				}

				if( step == TutorialStep.Equipment_1 )
				{
					// Selecting the tutorial item advances the step to Equipment_2 and swaps the
					// item guide for the equip-button guide after drama 3210. Any other item
					// re-points the guide at the tutorial item.
					if( IsSelectedItem( EventScriptTutorial.GetTutorialSelectItem() ) )
					{
						step = TutorialStep.Equipment_2;
						HideUINavigation( NavigationEventID.Equip_ListItem );
						StartCoroutine( PlayCharacterDrama( GetDramaID(), 3210, () =>
						{
							ShowUINavigation( NavigationEventID.Equip_ItemListEquipButton );
						} ) );
					}
					else
					{
						// 装備するアイテムを表示していたら選択して装備に誘導
						//「私のために気に入った武器を渡す」と言ったら「アーク・メルト」を選ぶであろう顔
						ShowItemUINavigation( NavigationEventID.Equip_ListItem, EventScriptTutorial.GetTutorialSelectItem() );
						HideUINavigation( NavigationEventID.Equip_ItemListEquipButton );
					}
				}
				break;


			case ScriptEventID.Equip_ItemEquip:
				if( !IsRunningEquipmentTutorial() )
				{
					break;
				}

				// Any equip at Equipment_2 hides the equip guides and sets End before drama 3300
				// and the return home. The next Permanent_Enter then plays 4000.
				if( step == TutorialStep.Equipment_2 )
				{
					HideUINavigation( NavigationEventID.Equip_ItemListEquipButton );
					HideUINavigation( NavigationEventID.Equip_ListItem );
					HideUINavigation( NavigationEventID.Equip_VisibleWeapon );

					step = TutorialStep.End;

					StartCoroutine( PlayCharacterDrama( GetDramaID(), 3300, () =>
					{
						BackToHome();
					} ) );
				}
				break;
		}
		// Every branch returns false, so only the base class ever marks an event as handled.
		return false;
	}

	/// <summary>
	/// チュートリアル「実績」中であるか
	/// </summary>
	public bool IsRunningAchievementTutorial()
	{
		// チュートリアル進行中のみ
		return TutorialStep.Achievement <= step && step < TutorialStep.Lot;
	}

	/// <summary>
	/// チュートリアル「グリフォン召喚」中であるか
	/// </summary>
	public bool IsRunningLotTutorial()
	{
		// チュートリアル進行中のみ
		return TutorialStep.Lot <= step && step < TutorialStep.Equipment;
	}

	/// <summary>
	/// チュートリアル「ホーム装備」中であるか
	/// </summary>
	public bool IsRunningEquipmentTutorial()
	{
		// チュートリアル進行中のみ
		return TutorialStep.Equipment <= step && step < TutorialStep.End;
	}

	/// <summary>
	/// チュートリアル用の武器を未装備で持っているか
	/// </summary>
	private bool IsHaveTutorialWeapon()
	{
		int weapon_id = EventScriptTutorial.GetTutorialSelectItem();
		// Returns true only if some inventory item has the tutorial item's master ID and is not
		// equipped. If the only copy is equipped, it returns false.
		return ItemInventoryModel.Get().EquipItemList.Exists( (obj) => { return (obj.masterItemID == weapon_id && !obj.IsEquipped()); } );
	}

	/// <summary>
	/// クエスト終了演出
	/// </summary>
	/// <returns></returns>
	private IEnumerator QuestFinish()
	{
		// QuestFinish is started from drama 4000's callback. It waits for the quest clear before
		// showing the guide, notifying analytics and moving to the target quest's area.
		yield return StartCoroutine( HomeQuestClear( true ) );

		ShowUINavigation( NavigationEventID.Permanent_Quest );

		// Analyticsへのクエストクリアの通知
		AnalyticsNotifyClearQuest();

		// 対象エリアへ移動
		GameMainObject.GoToTargetArea( TargetQuest.QuestInfo.areaId );
	}
}
