/*
 * Turns named screen and game-flow moments into script notifications on an EventTrigger, with one
 * extension method for each moment. Every Event_ method ends by calling NotifyEvent with a
 * ScriptEventID, and for all but Event_LocalTutorial_Update that ID matches the method's name.
 * Some methods first start a script: a once-only tutorial gated by a TutorialProgressionModel flag
 * or other user state, a tutorial for a character state, or a quest story. Any script start or
 * reset always runs before the method's own notification. The helpers at the end all start scripts
 * through trigger.EventStart, and the tutorial and story helpers send a follow-up notification on
 * a new trigger only when EventStart returns true.
 */
using UnityEngine;
using Griffon;
using GriffonData;
using Solleren.Griffon.Network;
using Griffon.Models;

/// <summary>
/// A static holder for extension methods, so callers write trigger.Event_X() on whichever
/// EventTrigger carries their Param. It keeps no fields, and all the state it reads lives in
/// TutorialProgressionModel, UserInfoModel and EventManager.
/// </summary>
public static class EventTriggerExtensions
{
	//-----------------------------------------------
	static public void Event_Scene_Enter_Title( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_Enter_Title );
	}
	/// <summary>
	/// A plain relay with no precondition and no script start, so its whole effect is the
	/// notification. Most methods in this class have this shape.
	/// </summary>
	static public void Event_Scene_Exit_Title( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_Exit_Title );
	}
	static public void Event_Scene_Home_Jomp( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_Home_Jomp );
	}
	static public void Event_Scene_Enter_Home( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_Enter_Home );
	}
	static public void Event_Scene_Exit_Home( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_Exit_Home );
	}
	static public void Event_Scene_GoToHome( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_GoToHome );
	}
	static public void Event_Scene_HomeUpdateDescription( this EventTrigger trigger )
	{
		// Starts the once-only update-description tutorial while its flag is still in its initial
		// state. Nothing here changes the flag, so whether later visits skip the tutorial depends
		// on what the started script or other code does to it.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.UPDATE_DESCRIPTION ).IsInitial )
		{
			trigger.IsolationEventStart( EVT_UpdateDescription.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Scene_HomeUpdateDescription );
	}
	static public void Event_Scene_HomeGuildQuest( this EventTrigger trigger )
	{
		// Unlike its neighbours, this gate asks EVT_GuildQuest.IsCanPlayAnEvent instead of reading
		// a TutorialProgressionModel flag, so the guild-quest script's own check decides whether
		// it runs.
		if ( EVT_GuildQuest.IsCanPlayAnEvent() ) {
			trigger.IsolationEventStart( EVT_GuildQuest.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Scene_HomeGuildQuest );
	}
	static public void Event_Scene_HomeEventQuest( this EventTrigger trigger )
	{
		// Same once-only pattern as the update description, keyed on EVENT_QUEST and starting the
		// event-quest script before Scene_HomeEventQuest goes out.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.EVENT_QUEST ).IsInitial )
		{
			trigger.IsolationEventStart( EVT_EventQuest.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Scene_HomeEventQuest );
	}
	static public void Event_Scene_HomeGuildBattle( this EventTrigger trigger )
	{
		// Guild-battle entry uses the GUILD_BATTLE once-only flag. The script starts first, so it
		// exists by the time the notification is delivered.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.GUILD_BATTLE ).IsInitial )
		{
			trigger.IsolationEventStart( EVT_GuildBattle.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Scene_HomeGuildBattle );
	}
	static public void Event_Scene_HomeSubEvent( this EventTrigger trigger )
	{
		// Sub-event entry starts no tutorial; only the notification is sent.
		trigger.NotifyEvent( ScriptEventID.Scene_HomeSubEvent );
	}
	static public void Event_Scene_HomeEventMonster( this EventTrigger trigger )
	{
		// Event-monster entry follows the same flag-then-start-then-notify order as the other home
		// tutorials, keyed on EVENT_MONSTER.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.EVENT_MONSTER ).IsInitial )
		{
			trigger.IsolationEventStart( EVT_EventMonster.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Scene_HomeEventMonster );
	}
	static public void Event_Scene_HomeAssetDownload( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_HomeAssetDownload );
	}
	static public void Event_Scene_Enter_ChatLobby( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_Enter_ChatLobby );
	}
	static public void Event_Scene_Exit_ChatLobby( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_Exit_ChatLobby );
	}
	static public void Event_Scene_GoToChatLobby( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_GoToChatLobby );
	}
	static public void Event_Scene_HomeEnterSpot( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_HomeEnterSpot );
	}
	static public void Event_Scene_HomeGuild( this EventTrigger trigger )
	{
		// The gate is guild membership, not a once-only flag. Each visit by a user without a guild
		// starts the join-guild script again, and once IsJoinedGuild returns true it is no longer
		// started here.
		if ( !UserInfoModel.Get().IsJoinedGuild() )
		{
			trigger.IsolationEventStart( EVT_Tuto_JoinGuild.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Scene_HomeGuild );
	}
	static public void Event_Scene_HomeGuildRoom( this EventTrigger trigger )
	{
		// Uses the same membership test and the same join-guild script as Event_Scene_HomeGuild,
		// so both guild entry points act alike for a user without a guild.
		if ( !UserInfoModel.Get().IsJoinedGuild() )
		{
			trigger.IsolationEventStart( EVT_Tuto_JoinGuild.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Scene_HomeGuildRoom );
	}
	static public void Event_Scene_HomeSP1Quest( this EventTrigger trigger )
	{
		// The SP1 quest tutorial is gated on the SP_1ST flag.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.SP_1ST ).IsInitial )
		{
			trigger.IsolationEventStart( EVT_SP1Quest.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Scene_HomeSP1Quest );
	}
	static public void Event_Scene_HomeSP2Quest( this EventTrigger trigger )
	{
		// Unlike SP1, the SP2 entry starts no tutorial.
		trigger.NotifyEvent( ScriptEventID.Scene_HomeSP2Quest );
	}
	static public void Event_Scene_Enter_Battle( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_Enter_Battle );
	}
	static public void Event_Scene_Exit_Battle( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Scene_Exit_Battle );
	}

	//-----------------------------------------------
	// ゲーム開始から終わりまで登場するイベント
	static public void Event_Permanent_Enter( this EventTrigger trigger )
	{
		// A bare relay; scripts that listen for Permanent_Enter get no Param set up by this class.
		trigger.NotifyEvent( ScriptEventID.Permanent_Enter );
	}
	static public void Event_Permanent_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Permanent_Exit );
	}
	static public void Event_Permanent_Enter_Delay( this EventTrigger trigger )
	{
		// A separate ScriptEventID from Permanent_Enter, so scripts can react to the two
		// independently.
		trigger.NotifyEvent( ScriptEventID.Permanent_Enter_Delay );
	}

	//-----------------------------------------------
	static public void Event_Title_GoToCharacterSelect( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Title_GoToCharacterSelect );
	}
	static public void Event_Title_GoToCharacterMake( this EventTrigger trigger )
	{
		// Character creation starts from reset character settings. The tutorial is then started
		// with the fixed TutorialProgress_Init state, not with SelectCharacterStateID as the
		// parameterless TutorialEventStart overload would read.
		EventManager.ResetCharacterSettings();
		// Goes straight to the int overload, so the negative-ID early return of the parameterless
		// overload does not apply. If EventStart succeeds, Tutorial_State_Start is sent before
		// Title_GoToCharacterMake.
		trigger.TutorialEventStart( EventTutorialConstants.TutorialProgress_Init );
		trigger.NotifyEvent( ScriptEventID.Title_GoToCharacterMake );
	}

	//-----------------------------------------------
	static public void Event_CharacterSelect_Enter( this EventTrigger trigger )
	{
		// OnEnterCharacterSelect runs on the EventManager instance before the notification, so
		// scripts reacting to CharacterSelect_Enter see the manager after that call.
		EventManager.GetInstance().OnEnterCharacterSelect();
		trigger.NotifyEvent( ScriptEventID.CharacterSelect_Enter );
	}
	static public void Event_CharacterSelect_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.CharacterSelect_Exit );
	}
	static public void Event_CharacterSelect_ToSelect( this EventTrigger trigger )
	{
		// Resets the character settings, then TutorialEventStart reads SelectCharacterStateID. If
		// that ID is negative, no tutorial starts but CharacterSelect_ToSelect is still sent.
		EventManager.ResetCharacterSettings();
		trigger.TutorialEventStart();
		trigger.NotifyEvent( ScriptEventID.CharacterSelect_ToSelect );
	}

	//-----------------------------------------------
	static public void Event_CharacterMake_Enter( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.CharacterMake_Enter );
	}
	static public void Event_CharacterMake_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.CharacterMake_Exit );
	}
	static public void Event_CharacterMake_NameInput( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.CharacterMake_NameInput );
	}
	static public void Event_CharacterMake_Complete( this EventTrigger trigger )
	{
		// StoryEventInit starts the opening story script before CharacterMake_Complete goes out.
		// Its EventStart result is not checked, so no Story_Start follows from this path.
		trigger.StoryEventInit();
		trigger.NotifyEvent( ScriptEventID.CharacterMake_Complete );
	}

	//-----------------------------------------------
	static public void Event_Quest_Enter( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_Enter );
	}
	static public void Event_Quest_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_Exit );
	}
	static public void Event_Quest_Enter_WorldMap( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_Enter_WorldMap );
	}
	static public void Event_Quest_Exit_WorldMap( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_Exit_WorldMap );
	}
	static public void Event_Quest_Enter_QuestList( this EventTrigger trigger )
	{
		// The day-of-the-week tutorial needs three things: the once-only flag still initial, a
		// location record for the quest area, and that area counting as a day-of-the-week area.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.QUEST_LIST_DAY_OF_THE_WEEK ).IsInitial )
		{
			// Precondition while the flag is initial: trigger.Param must be an
			// EventQuestListParam, because AreaID is read directly from the result of the as cast.
			EventQuestListParam param_ = trigger.Param as EventQuestListParam;
			QuestAreaLocationData ql_data_ = QuestAreaLocationTableHelper.GetQuestAreaLocationData( param_.AreaID );
			// A null result from the location lookup skips the tutorial, and the
			// Quest_Enter_QuestList notification below still goes out.
			if ( ql_data_ != null )
			{
				if ( QuestAreaLocationTableHelper.IsDayOfTheWeekQuestArea( ql_data_ ) )
				{
					trigger.IsolationEventStart( EVT_Tuto_DayOfTheWeekQuest.FileName );
				}
			}
		}
		trigger.NotifyEvent( ScriptEventID.Quest_Enter_QuestList );
	}
	static public void Event_Quest_Exit_QuestList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_Exit_QuestList );
	}
	static public void Event_Quest_Enter_QuestInfo( this EventTrigger trigger )
	{
		// There are two gates: the SUB_QUEST flag and no live BattleScene instance, so opening
		// quest info while a battle scene exists never starts this tutorial. The script is named
		// here by a string literal, not by a FileName constant.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.SUB_QUEST ).IsInitial && BattleScene.GetInstance() == null  )
		{
			trigger.IsolationEventStart( "EVT_Tuto_SubQuest" );
		}
		trigger.NotifyEvent( ScriptEventID.Quest_Enter_QuestInfo );
	}
	static public void Event_Quest_Exit_QuestInfo( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_Exit_QuestInfo );
	}
	static public void Event_Quest_Enter_RoomSetting( this EventTrigger trigger )
	{
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.CREATE_ROOM ).IsInitial )
		{
			// Precondition while the CREATE_ROOM flag is initial: trigger.Param must be an
			// EventQuestParam, since param_ is dereferenced without a null check.
			EventQuestParam param_ = trigger.Param as EventQuestParam;
			// Only multi-player quests qualify. A missing QuestInfo or a quest with is_single true
			// skips the room-creation tutorial.
			if ( param_.QuestInfo != null && param_.QuestInfo.is_single == false )
			{
				trigger.IsolationEventStart( EVT_Tuto_CreateRoom.FileName );
			}
		}
		trigger.NotifyEvent( ScriptEventID.Quest_Enter_RoomSetting );
	}
	static public void Event_Quest_Exit_RoomSetting( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_Exit_RoomSetting );
	}
	static public void Event_Quest_Enter_DayOfTheWeekQuest( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_Enter_DayOfTheWeekQuest );
	}
	static public void Event_Quest_Exit_DayOfTheWeekQuest( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_Exit_DayOfTheWeekQuest );
	}
	static public void Event_Quest_Order( this EventTrigger trigger )
	{
		// StoryEventStart clears story scripts and may start the story of the quest in this
		// trigger's EventQuestParam. When Story_Start is sent, it reaches listeners before
		// Quest_Order.
		trigger.StoryEventStart();
		trigger.NotifyEvent( ScriptEventID.Quest_Order );
	}
	static public void Event_Quest_HomeQuestStart( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Quest_HomeQuestStart );
	}

	//-----------------------------------------------
	static public void Event_Synthesis_Enter_Top( this EventTrigger trigger )
	{
		// Synthesis sub-screens come in Enter/Exit pairs with set-item, execute and result steps.
		// Among them only the Crystal and Evolution entries also start a tutorial.
		trigger.NotifyEvent( ScriptEventID.Synthesis_Enter_Top );
	}
	static public void Event_Synthesis_Exit_Top( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Exit_Top );
	}
	static public void Event_Synthesis_Enter_BuildUp( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Enter_BuildUp );
	}
	static public void Event_Synthesis_Exit_BuildUp( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Exit_BuildUp );
	}
	static public void Event_Synthesis_BuildUp_SetBaseItem( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_BuildUp_SetBaseItem );
	}
	static public void Event_Synthesis_BuildUp_SetMaterialItem( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_BuildUp_SetMaterialItem );
	}
	static public void Event_Synthesis_BuildUp_Exe( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_BuildUp_Exe );
	}
	static public void Event_Synthesis_BuildUp_Result( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_BuildUp_Result );
	}
	static public void Event_Synthesis_Enter_Prefix( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Enter_Prefix );
	}
	static public void Event_Synthesis_Exit_Prefix( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Exit_Prefix );
	}
	static public void Event_Synthesis_Prefix_SetBaseItem( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Prefix_SetBaseItem );
	}
	static public void Event_Synthesis_Prefix_SetMaterialItem( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Prefix_SetMaterialItem );
	}
	static public void Event_Synthesis_Prefix_Enter_SelectPrefix( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Prefix_Enter_SelectPrefix );
	}
	static public void Event_Synthesis_Prefix_Exit_SelectPrefix( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Prefix_Exit_SelectPrefix );
	}
	static public void Event_Synthesis_Prefix_Exe( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Prefix_Exe );
	}
	static public void Event_Synthesis_Prefix_Result( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Prefix_Result );
	}
	static public void Event_Synthesis_Enter_Crystal( this EventTrigger trigger )
	{
		// The crystal synthesis tutorial is gated on SYNTHESIS_CRYSTAL and started before
		// Synthesis_Enter_Crystal.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.SYNTHESIS_CRYSTAL ).IsInitial )
		{
			trigger.IsolationEventStart( EVT_Tuto_SynthesisCrystal.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Synthesis_Enter_Crystal );
	}
	static public void Event_Synthesis_Exit_Crystal( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Exit_Crystal );
	}
	static public void Event_Synthesis_Crystal_SetBaseItem( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Crystal_SetBaseItem );
	}
	static public void Event_Synthesis_Cyrstal_SetCrystal( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Cyrstal_SetCrystal );
	}
	static public void Event_Synthesis_Crystal_Exe( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Crystal_Exe );
	}
	static public void Event_Synthesis_Crystal_Result( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Crystal_Result );
	}
	static public void Event_Synthesis_Enter_Evolution( this EventTrigger trigger )
	{
		// The evolution tutorial uses the EVOLUTION flag. The BuildUp and Prefix screens have no
		// such gate.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.EVOLUTION ).IsInitial )
		{
			trigger.IsolationEventStart( EVT_Tuto_SynthesisEvolution.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Synthesis_Enter_Evolution );
	}
	static public void Event_Synthesis_Exit_Evolution( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Exit_Evolution );
	}
	static public void Event_Synthesis_Evolution_SetBaseItem( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Evolution_SetBaseItem );
	}
	static public void Event_Synthesis_Evolution_SetMaterialItem( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Evolution_SetMaterialItem );
	}
	static public void Event_Synthesis_Evolution_Enter_Confirm( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Evolution_Enter_Confirm );
	}
	static public void Event_Synthesis_Evolution_Exit_Confirm( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Evolution_Exit_Confirm );
	}
	static public void Event_Synthesis_Evolution_Exe( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Evolution_Exe );
	}
	static public void Event_Synthesis_Evolution_Result( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Evolution_Result );
	}
	static public void Event_Synthesis_Evolution_Close( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Synthesis_Evolution_Close );
	}

	//-----------------------------------------------
	static public void Event_Equip_Enter_Top( this EventTrigger trigger )
	{
		// Within the equipment screens, only the character-info entry has a tutorial gate.
		trigger.NotifyEvent( ScriptEventID.Equip_Enter_Top );
	}
	static public void Event_Equip_Exit_Top( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_Exit_Top );
	}
	static public void Event_Equip_Enter_CharacterInfo( this EventTrigger trigger )
	{
		// 次Equipチュートリアルは転職後から発生する
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.EQUIPMENT ).IsInitial 
		  && EventScriptBase.IsSecondJob() && ! TutorialProgressionModel.IsDuringStory )
		{
			// Also requires TutorialProgressionModel.IsDuringStory to be false. A visit while a
			// story is in progress starts nothing and leaves the flag alone here, so a later visit
			// outside the story can still start the tutorial.
			trigger.IsolationEventStart( EVT_Tuto_SubEquipment.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Equip_Enter_CharacterInfo );
	}
	static public void Event_Equip_Exit_CharacterInfo( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_Exit_CharacterInfo );
	}
	static public void Event_Equip_Position_SelectWeapon( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_Position_SelectWeapon );
	}
	static public void Event_Equip_Enter_ItemList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_Enter_ItemList );
	}
	static public void Event_Equip_Exit_ItemList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_Exit_ItemList );
	}
	static public void Event_Equip_ItemSelect( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_ItemSelect );
	}
	static public void Event_Equip_ItemEquip( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_ItemEquip);
	}
	static public void Event_Equip_Recommended( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_Recommended );
	}
	static public void Event_Equip_Enter_JobSwitch( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_Enter_JobSwitch );
	}
	static public void Event_Equip_Exit_JobSwitch( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Equip_Exit_JobSwitch );
	}

	//-----------------------------------------------
	static public void Event_Warehouse_Enter( this EventTrigger trigger )
	{
		// Warehouse entry and exit are plain relays.
		trigger.NotifyEvent( ScriptEventID.Warehouse_Enter );
	}
	static public void Event_Warehouse_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Warehouse_Exit );
	}

	//-----------------------------------------------
	static public void Event_Guild_Enter( this EventTrigger trigger )
	{
		// All guild screens, including the bulletin board and comment list, only notify. The
		// join-guild tutorial is started from the home-scene guild methods.
		trigger.NotifyEvent( ScriptEventID.Guild_Enter );
	}
	static public void Event_Guild_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Guild_Exit );
	}
	static public void Event_Guild_Enter_Top( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Guild_Enter_Top );
	}
	static public void Event_Guild_Exit_Top( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Guild_Exit_Top );
	}
	static public void Event_Guild_Enter_BulletinBoard( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Guild_Enter_BulletinBoard );
	}
	static public void Event_Guild_Exit_BulletinBoard( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Guild_Exit_BulletinBoard );
	}
	static public void Event_Guild_Enter_BoardCommentList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Guild_Enter_BoardCommentList );
	}
	static public void Event_Guild_Exit_BoardCommentList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Guild_Exit_BoardCommentList );
	}

	//-----------------------------------------------
	static public void Event_Vs_Enter( this EventTrigger trigger )
	{
		// The PVP tutorial starts on the top-level Vs entry, before any of the room-list or
		// mode-select screens below.
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.PVP ).IsInitial )
		{
			trigger.IsolationEventStart( EVT_Tuto_Pvp.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Vs_Enter );
	}
	static public void Event_Vs_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Exit );
	}
	static public void Event_Vs_Enter_RoomList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Enter_RoomList );
	}
	static public void Event_Vs_Exit_RoomList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Exit_RoomList );
	}
	static public void Event_Vs_Enter_CreateRoom( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Enter_CreateRoom );
	}
	static public void Event_Vs_Exit_CreateRoom( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Exit_CreateRoom );
	}

	//-----------------------------------------------
	static public void Event_Vs_Enter_ModeSelect( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Enter_ModeSelect );
	}
	static public void Event_Vs_Exit_ModeSelect( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Exit_ModeSelect );
	}

	//-----------------------------------------------
	static public void Event_Vs_Enter_NpcRoomList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Enter_NpcRoomList );
	}
	static public void Event_Vs_Exit_NpcRoomList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Exit_NpcRoomList );
	}
	static public void Event_Vs_StartNpcTutorial( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_StartNpcTutorial );
	}
	static public void Event_Vs_FinishNpcTutorial( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_FinishNpcTutorial );
	}

	//-----------------------------------------------
	static public void Event_Vs_Enter_GuildBattleRoomList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Enter_GuildBattleRoomList );
	}
	static public void Event_Vs_Exit_GuildBattleRoomList( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Exit_GuildBattleRoomList );
	}

	static public void Event_Vs_Enter_NpcBattle( this EventTrigger trigger )
	{
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.NPC_BATTLE_QUEST ).IsInitial )
		{
			// The NPC battle quest tutorial is keyed on NPC_BATTLE_QUEST. The NPC tutorial start
			// and finish events below are only relays.
			trigger.IsolationEventStart( EVT_Tuto_NpcBattleQuest.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Vs_Enter_NpcBattle );
	}
	static public void Event_Vs_Exit_NpcBattle( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Vs_Exit_NpcBattle );
	}

	//-----------------------------------------------
	static public void Event_Shop_Enter_Top( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Shop_Enter_Top );
	}
	static public void Event_Shop_Exit_Top( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Shop_Exit_Top );
	}
	static public void Event_Shop_Enter_ShopDiamond( this EventTrigger trigger )
	{
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.SHOP ).IsInitial )
		{
			// Of the shop screens, only the diamond shop has a once-only tutorial. The Griffon
			// coin shop only notifies.
			trigger.IsolationEventStart( EVT_Tuto_ShopDiamond.FileName );
		}
		trigger.NotifyEvent( ScriptEventID.Shop_Enter_ShopDiamond );
	}
	static public void Event_Shop_Exit_ShopDiamond( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Shop_Exit_ShopDiamond );
	}
	static public void Event_Shop_Enter_ShopGriffonCoin( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Shop_Enter_ShopGriffonCoin );
	}
	static public void Event_Shop_Exit_ShopGriffonCoin( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Shop_Exit_ShopGriffonCoin );
	}

	//-----------------------------------------------
	static public void Event_Gacha_Enter( this EventTrigger trigger )
	{
		// Gacha screens, draws and results all relay their IDs with no tutorial or story start.
		trigger.NotifyEvent( ScriptEventID.Gacha_Enter );
	}
	static public void Event_Gacha_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Exit );
	}
	static public void Event_Gacha_Enter_Top( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Enter_Top );
	}
	static public void Event_Gacha_Exit_Top( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Exit_Top );
	}
	static public void Event_Gacha_Enter_FreeGacha( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Enter_FreeGacha );
	}
	static public void Event_Gacha_Exit_FreeGacha( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Exit_FreeGacha );
	}
	static public void Event_Gacha_Enter_RareGacha( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Enter_RareGacha );
	}
	static public void Event_Gacha_Exit_RareGacha( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Exit_RareGacha );
	}
	static public void Event_Gacha_Enter_PremiumGacha( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Enter_PremiumGacha );
	}
	static public void Event_Gacha_Exit_PremiumGacha( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Exit_PremiumGacha );
	}
	static public void Event_Gacha_Enter_PremiumLineupSelect( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Enter_PremiumLineupSelect );
	}
	static public void Event_Gacha_Exit_PremiumLineupSelect( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Exit_PremiumLineupSelect );
	}
	static public void Event_Gacha_Change_PremiumLineupSelect( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Change_PremiumLineupSelect );
	}
	static public void Event_Gacha_DrawPremiumGachaAtTicket( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_DrawPremiumGachaAtTicket );
	}
	static public void Event_Gacha_DrawPremiumGacha( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_DrawPremiumGacha );
	}
	static public void Event_Gacha_Enter_Gacha_Result( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Enter_Gacha_Result );
	}
	static public void Event_Gacha_Exit_Gacha_Result( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Gacha_Exit_Gacha_Result );
	}

	//-----------------------------------------------
	static public void Event_Skill_Enter( this EventTrigger trigger )
	{
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.ENTER_SKILL ).IsInitial )
		{
			// The skill tutorial starts on the outer Skill_Enter, so it comes before any learning,
			// button-set or detail sub-screen event.
			trigger.IsolationEventStart( EVT_Tuto_Skill.FileName );
		}

		trigger.NotifyEvent( ScriptEventID.Skill_Enter );
	}
	static public void Event_Skill_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_Exit );
	}
	static public void Event_Skill_Enter_Learning( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_Enter_Learning );
	}
	static public void Event_Skill_Exit_Learning( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_Exit_Learning );
	}
	static public void Event_Skill_Enter_ButtonSet( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_Enter_ButtonSet );
	}
	static public void Event_Skill_Exit_ButtonSet( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_Exit_ButtonSet );
	}
	static public void Event_Skill_Enter_Detail( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_Enter_Detail );
	}
	static public void Event_Skill_Exit_Detail( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_Exit_Detail );
	}
	static public void Event_Skill_CancelSkillSet( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_CancelSkillSet );
	}
	static public void Event_Skill_SelectSkill( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_SelectSkill );
	}
	static public void Event_Skill_Learned( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_Learned );
	}
	static public void Event_Skill_SelectPallet( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_SelectPallet );
	}
	static public void Event_Skill_SetSkill( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Skill_SetSkill );
	}

	//-----------------------------------------------
	static public void Event_Mail_Enter( this EventTrigger trigger )
	{
		// Mail screens and ReceivePresent are plain relays.
		trigger.NotifyEvent( ScriptEventID.Mail_Enter );
	}
	static public void Event_Mail_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_Exit );
	}
	static public void Event_Mail_Enter_ReceivedBox( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_Enter_ReceivedBox );
	}
	static public void Event_Mail_Exit_ReceivedBox( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_Exit_ReceivedBox );
	}
	static public void Event_Mail_Enter_SendBox( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_Enter_SendBox );
	}
	static public void Event_Mail_Exit_SendBox( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_Exit_SendBox );
	}
	static public void Event_Mail_Enter_CreateMail( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_Enter_CreateMail );
	}
	static public void Event_Mail_Exit_CreateMail( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_Exit_CreateMail );
	}
	static public void Event_Mail_Enter_Detail( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_Enter_Detail );
	}
	static public void Event_Mail_Exit_Detail( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_Exit_Detail );
	}
	static public void Event_Mail_ReceivePresent( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Mail_ReceivePresent );
	}

	//-----------------------------------------------
	static public void Event_SeasonEvent_Enter_Room( this EventTrigger trigger )
	{
		// The season event has only an Enter_Room notification, with no matching exit here.
		trigger.NotifyEvent( ScriptEventID.SeasonEvent_Enter_Room );
	}

	//-----------------------------------------------
	static public void Event_Achievement_Enter( this EventTrigger trigger )
	{
		// Achievement screens relay their IDs only.
		trigger.NotifyEvent( ScriptEventID.Achievement_Enter );
	}
	static public void Event_Achievement_Exit( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Achievement_Exit );
	}
	static public void Event_Achievement_Enter_Detail( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Achievement_Enter_Detail );
	}
	static public void Event_Achievement_Exit_Detail( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Achievement_Exit_Detail );
	}
	static public void Event_Achievement_Received( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Achievement_Received );
	}

	//-----------------------------------------------
	static public void Event_Battle_QuestStart( this EventTrigger trigger )
	{
		// Most battle events are relays. LeaveRoomMenu, QuestChange and CharacterChange also start
		// scripts.
		trigger.NotifyEvent( ScriptEventID.Battle_QuestStart );
	}
	static public void Event_Battle_Result( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Battle_Result );
	}
	static public void Event_Battle_QuestResultAfter( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Battle_QuestResultAfter );
	}
	static public void Event_Battle_Finish( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Battle_Finish );
	}
	static public void Event_Battle_Enter_StandbyFromHome( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Battle_Enter_StandbyFromHome );
	}
	static public void Event_Battle_Enter_StandbyFromBattle( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Battle_Enter_StandbyFromBattle );
	}
	static public void Event_Battle_Standby_Enter_LeaveRoomMenu( this EventTrigger trigger )
	{
		if ( TutorialProgressionModel.Get().GetFlag( ONLY_ONCE_TUTORIAL.TEMPORARY_LEAVE ).IsInitial )
		{
			// The temporary-leave tutorial is gated on TEMPORARY_LEAVE and starts when the
			// leave-room menu opens in standby.
			trigger.IsolationEventStart( EVT_Tuto_TemporaryLeave.FileName );
		}

		trigger.NotifyEvent( ScriptEventID.Battle_Standby_Enter_LeaveRoomMenu );
	}
	static public void Event_Battle_Standby_Exit_LeaveRoomMenu( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Battle_Standby_Exit_LeaveRoomMenu );
	}
	static public void Event_Battle_Standby_QuestChange( this EventTrigger trigger )
	{
		// Takes the same story path as Quest_Order. The new quest's EventQuestParam must be this
		// trigger's Param, otherwise StoryEventStart only clears the Story-type scripts.
		trigger.StoryEventStart();
		trigger.NotifyEvent( ScriptEventID.Battle_Standby_QuestChange );
	}
	static public void Event_Battle_Standby_CharacterChange( this EventTrigger trigger )
	{
		// Resets the manager's tutorial event and the character settings before starting the
		// tutorial for SelectCharacterStateID. This is the only method here that calls
		// ResetTutorialEvent.
		EventManager.GetInstance().ResetTutorialEvent();
		EventManager.ResetCharacterSettings();
		trigger.TutorialEventStart();
		trigger.NotifyEvent( ScriptEventID.Battle_Standby_CharacterChange );
	}
	static public void Event_Battle_Standby_LeaveRoom( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Battle_Standby_LeaveRoom );
	}

	//-----------------------------------------------
	static public void Event_SortOutItem_Enter_Top( this EventTrigger trigger )
	{
		// Item sorting and selling screens are plain relays.
		trigger.NotifyEvent( ScriptEventID.SortOutItem_Enter_Top );
	}
	static public void Event_SortOutItem_Exit_Top( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.SortOutItem_Exit_Top );
	}
	static public void Event_SortOutItem_Enter_Sell( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.SortOutItem_Enter_Sell );
	}
	static public void Event_SortOutItem_Exit_Sell( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.SortOutItem_Exit_Sell );
	}

	//-----------------------------------------------
	static public void Event_Error_RoomMake( this EventTrigger trigger )
	{
		// A bare relay; any error detail would have to come from the caller's Param.
		trigger.NotifyEvent( ScriptEventID.Error_RoomMake );
	}

	//-----------------------------------------------
	static public void Event_Tutorial_Update( this EventTrigger trigger )
	{
		// Re-reads SelectCharacterStateID and tries to start that state's script. For example, ID
		// 3 with a successful start sends Tutorial_State_Start with state 3 and then
		// Tutorial_Update. With ID -1, only Tutorial_Update is sent.
		trigger.TutorialEventStart();
		trigger.NotifyEvent( ScriptEventID.Tutorial_Update );
	}
	
	static public void Event_LocalTutorial_Update( this EventTrigger trigger, int state_id )
	{
		// Takes the state ID from the caller instead of UserInfoModel and has no negative check
		// before the script lookup. It still sends the same Tutorial_Update ID, so listeners
		// cannot tell the two paths apart by that ID.
		trigger.TutorialEventStart( state_id );
		trigger.NotifyEvent( ScriptEventID.Tutorial_Update );
	}

	static public void Event_User_Update( this EventTrigger trigger )
	{
		// A relay for user-data updates, separate from Character_Update below.
		trigger.NotifyEvent( ScriptEventID.User_Update );
	}

	//-----------------------------------------------
	static public void Event_Character_Update( this EventTrigger trigger )
	{
		trigger.NotifyEvent( ScriptEventID.Character_Update );
	}

	//-----------------------------------------------
	static public void Event_Story_Start( this EventTrigger trigger )
	{
		// Story_Start is also sent by StoryEventStart, on a new trigger carrying the quest param.
		trigger.NotifyEvent( ScriptEventID.Story_Start );
	}

	//-----------------------------------------------
	static public void Event_Tutorial_State_Start( this EventTrigger trigger )
	{
		// TutorialEventStart also calls this, on a new trigger whose Param is an
		// EventTutorialStateParam.
		trigger.NotifyEvent( ScriptEventID.Tutorial_State_Start );
	}

	//-----------------------------------------------
	static public void Event_Update_FunctionLock( this EventTrigger trigger )
	{
		// A relay telling scripts that function locks were updated.
		trigger.NotifyEvent( ScriptEventID.Update_FunctionLock );
	}

	//-----------------------------------------------
	static public void ButtonEvent_Send( this EventTrigger trigger, ButtonEventID event_id )
	{
		// Button events go through NotifyButtonEvent with a ButtonEventID, a separate path from
		// the ScriptEventID notifications above.
		trigger.NotifyButtonEvent( event_id );
	}

	//-----------------------------------------------
	static public void TutorialEventStart( this EventTrigger trigger )
	{
		int state_id = UserInfoModel.Get().SelectCharacterStateID;
		// A negative ID stops here, before any script lookup or notification. IDs of 0 and above
		// go on to the int overload.
		if ( state_id < 0 )
		{
			return;
		}
		trigger.TutorialEventStart( state_id );
	}
	static public void TutorialEventStart( this EventTrigger trigger, int state_id )
	{
		// EventScriptTutorial maps the state ID to a script name, and that mapping decides which
		// IDs produce a usable name.
		string script_name = EventScriptTutorial.GetTutorialStateScriptName( state_id );
		// Tutorial_State_Start is sent only when EventStart returns true. It goes on a new
		// EventTrigger carrying the state ID, not on the caller's trigger, so listeners get the ID
		// whatever Param the caller had.
		if ( trigger.EventStart( script_name ) )
		{
			Event_Tutorial_State_Start( new EventTrigger( new EventTutorialStateParam( state_id ) ) );
		}
	}

	static public void IsolationEventStart( this EventTrigger trigger, string name )
	{
		// Starts the named script and drops EventStart's bool result. Callers therefore send their
		// own notification whether or not the script started, and no follow-up event is sent the
		// way the tutorial and story helpers do.
		trigger.EventStart( name );
	}

	//-----------------------------------------------
	static public void StoryEventStart( this EventTrigger trigger )
	{
		// Story-type scripts are cleared before any check, so even a call with a null or non-story
		// param removes them.
		EventManager.ClearEventScript( EventScriptType.Story );

		EventQuestParam param_ = trigger.Param as EventQuestParam;
		if ( param_ == null )  //  クエストの準備をしていないなら起動しない
		{
			return;
		}
		// Precondition: a non-null EventQuestParam must carry QuestInfo, because is_story is read
		// without a null check. Non-story quests return here.
		if ( !param_.QuestInfo.is_story )
		{
			return;
		}
		// storyType is nullable. A story quest with no story type starts nothing after the clear
		// above.
		if ( !param_.QuestInfo.storyType.HasValue )
		{
			return;
		}

		// Value is read only after HasValue has passed, and EventScriptStory turns the type into
		// the script name.
		string script_name = EventScriptStory.GetStoryScriptName( param_.QuestInfo.storyType.Value );
		// The follow-up works like the tutorial helper's, but the new trigger reuses the same
		// EventQuestParam, so Story_Start listeners see the quest info.
		if ( trigger.EventStart( script_name ) )
		{
			Event_Story_Start( new EventTrigger( param_ ) );
		}
	}
    static public void StoryEventInit( this EventTrigger trigger )
	{
        // Starts the opening story script by a fixed name. Unlike StoryEventStart, it does not
        // clear story scripts first and does not check the result.
        trigger.EventStart( EVT_STORY_OPENING.FileName );
	}
}
