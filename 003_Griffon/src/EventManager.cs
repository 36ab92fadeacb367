using UnityEngine;
using System;
using System.Collections.Generic;

using Game.Manager;
using Game.Stage;
using GriffonData;
using Griffon;
using Griffon.Models;

/// <summary>
/// イベント管理コントローラー.
/// </summary>
public class EventManager : MonoInstance<EventManager>
{
	/// <summary>
	/// 保持中のイベントスクリプトを取得.
	/// </summary>
	public EventScriptBase[] m_ctrlEventScripts = new EventScriptBase[0];
	
	/// <summary>
	/// キャラクター選択シーン移行時の実行
	/// </summary>
	public void OnEnterCharacterSelect()
	{
		//-----------------------------------------------------------------
		// キャラアクティブ番号0設定
		UserInfoModel.Get().SelectActiveCharacter( 0 );
		// 終了済みかもしれないチュートリアルイベント破棄
		ResetTutorialEvent();
	}

	/// <summary>
	/// キャラクター選択シーンでチュートリアルの情報を更新する
	/// </summary>
	public void ResetTutorialEvent()
	{
		// クエストルームモデルのリセット
		QuestRoomModel.Get().Reset();
		// キャラクター情報に関するイベントスクリプトの破棄
		ClearCharacterEventScript();
	}

	//-------------------------------------------------------------------
	/// <summary>
	/// ユーザーが変わったときにセッティング
	/// </summary>
	public static void ResetCharacterSettings()
	{
		// ボタン有効
		GameButton.RemoveFunctionLock( ButtonEventID.ToAll );

		// インベントリ情報をリセット;
		ItemInventoryModel.ResetOfSaveItem();

		// キャラチュートリアルエリアIdリセット
		QuestScene.SetAreaId( QuestAreaIdentifier.Default );

		// チュートリフラグリセット
		TutorialProgressionModel.ResetDuringFlags();

		// Called when the user changes, to clear button locks, inventory, tutorial area and flags,
		// and gacha selection.
		GachaModel.Get().ResetLineupSelect();
	}

	//-------------------------------------------------------------------
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	private void Awake()
	{
		SetInstance( this );
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update()
	{

	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	private void OnDestroy()
	{
		RemoveInstance();
	}

	//--------------------------------------------
	// スクリプトの更新メソッド
	/// <summary>
	/// Updates the control event scripts.
	/// </summary>
	public void UpdateControlEventScripts()
	{
		// The cached array is only refreshed here; scripts added or destroyed elsewhere are not
		// seen until it runs, and destroyed ones show as null.
		m_ctrlEventScripts = gameObject.GetComponents<EventScriptBase>();
	}

	/// <summary>
	/// 現在保持しているスクリプトから探す.
	/// </summary>
	/// <returns>The event script.</returns>
	/// <param name="event_name">Event name.</param>
	public EventScriptBase FindEventScript( string event_name )
	{
		foreach( EventScriptBase scp in m_ctrlEventScripts )
		{
			// Exact, case-sensitive match; returns the first script found.
			if( scp.EventName.CompareTo( event_name ) == 0 ) return scp;
		}
		return null;
	}

	/// <summary>
	/// 現在保持しているスクリプトから探す.
	/// </summary>
	/// <returns>The event script.</returns>
	/// <param name="type">StoryType.</param>
	public EventScriptBase FindEventScript( STORY_TYPE type )
	{
		return FindEventScript( EventScriptStory.GetStoryScriptName( type ) );
	}

	/// <summary>
	/// Determines whether this instance is can create event script the specified event_name.
	/// </summary>
	/// <returns><c>true</c> if this instance is can create event script the specified event_name; otherwise, <c>false</c>.</returns>
	/// <param name="event_name">Event name.</param>
	public bool IsCanCreateEventScript( string event_name )
	{
		foreach( EventScriptBase scp in m_ctrlEventScripts )
		{
			// Creation is refused only when a script with the same name exists and does not allow
			// duplicates.
			if( scp.EventName.CompareTo( event_name ) == 0 && scp.IsEnableDuplicate() == false )
			{
				return false;
			}
		}
		return true;
	}

	#region Publicメソッド
	/// <summary>
	/// スクリプト起動.
	/// </summary>
	/// <returns>The event script.</returns>
	/// <param name="scriptName">Script name.</param>
	/// <param name="trigger">Trigger.</param>
	public static EventScriptBase PlayEventScript( string scriptName, EventTrigger trigger )
	{
		// スクリプト作成
		EventScriptBase script = MonoInstance<EventManager>.GetInstance().gameObject.AddComponent( scriptName ) as EventScriptBase;
		if( script != null )
		{
			// 各種設定確認
			script.SignalTrigger = trigger;
			script.EventName = scriptName;
			// 初期呼び出し
			script.OnCreate();
			// Event Script の更新（新規作成直後を再取得）
			MonoInstance<EventManager>.GetInstance().UpdateControlEventScripts();
			return script;
		}
		return null;
	}

	/// <summary>
	/// スクリプト起動.
	/// </summary>
	/// <returns>The event script.</returns>
	/// <param name="scriptName">Script name.</param>
	public static EventScriptBase PlayEventScript( string scriptName )
	{
		return PlayEventScript( scriptName, null );
	}

	/// <summary>
	/// スクリプト起動.
	/// </summary>
	/// <returns>The event script.</returns>
	/// <param name="questID">Quest I d.</param>
	/// <param name="index">Index.</param>
	public static EventScriptBase PlayEventScript( uint questID, uint index )
	{
		// Builds names like EVT_000012_03 from quest 12, index 3.
		return PlayEventScript( String.Format ( "EVT_{0:d6}_{1:d2}", questID, index ), null );
	}

	/// <summary>
	/// スクリプトを止める.
	/// </summary>
	/// <returns>The event script action.</returns>
	/// <param name="clear_func">Clear func.</param>
	public static void ClearEventScriptAction( Func<EventScriptBase,bool> clear_func )
	{
		// Refreshes first so scripts added since the last refresh are also tested. Destroyed
		// entries are dropped from the new list.
		if( MonoInstance<EventManager>.GetInstance() == null ) return;
		// Event Script の更新
		MonoInstance<EventManager>.GetInstance().UpdateControlEventScripts();

		// スクリプトを走査して止める
		EventScriptBase[] scps = MonoInstance<EventManager>.GetInstance().m_ctrlEventScripts;
		List<EventScriptBase> aliveScripts = new List<EventScriptBase>();
		foreach( EventScriptBase script in scps )
		{
			if( script != null )
			{
				if( clear_func( script ) )
				{
					script.DeleteThis();
				}
				else
				{
					aliveScripts.Add( script );
				}
			}
		}

		// 生存しているスクリプトのリスト更新
		MonoInstance<EventManager>.GetInstance().m_ctrlEventScripts = aliveScripts.ToArray();
	}


	/// <summary>
	/// スクリプトを止める.
	/// </summary>
	public static void ClearEventScriptAll()
	{
		ClearEventScriptAction( ( arg )=>{ return true; } );
	}

	//-----------------------------------------------------------------
	/// <summary>
	/// EventScriptType.Default 以外を消す
	/// </summary>
	public static void ClearCharacterEventScript()
	{
		ClearEventScriptAction( ( arg )=>{ return ( arg.GetEventScriptType() != EventScriptType.Default ); } );
	}

	//-----------------------------------------------------------------
	/// <summary>
	/// type に指定された EventScriptType を消す
	/// </summary>
	public static void ClearEventScript( EventScriptType type )
	{
		ClearEventScriptAction( ( arg )=>{ return ( arg.GetEventScriptType() == type ); } );
	}


	/// <summary>
	/// スクリプトへの通知処理.
	/// </summary>
	/// <param name="script">Script.</param>
	public delegate bool EventAction( EventScriptBase script );

	/// <summary>
	/// Notifies the event action.
	/// </summary>
	/// <param name="trigger">Trigger.</param>
	/// <param name="action">Action.</param>
	protected static void NotifyEventAction( EventTrigger trigger, EventAction action )
	{
		// スクリプトの処理結果
		bool ret = false;
		// The trigger is resolved only when no script handled the event, so the caller always gets
		// a result.
		bool is_script_died = false;

		// ノードを探す
		if( MonoInstance<EventManager>.GetInstance() != null )
		{
			EventScriptBase[] scps = MonoInstance<EventManager>.GetInstance().m_ctrlEventScripts;
			foreach( EventScriptBase scp in scps )
			{
				// 死んでるスクリプトがあったらリスト更をマークする.
				if( scp == null )
				{
					is_script_died = true;
				}
				else
				{
					// 子を呼び出し
					bool ans = action( scp );
					if( ans )
					{
						ret = ans;
					}
				}
			}
		}

		// 通知結果
		if ( trigger != null && ret == false )
		{
			trigger.Result();
		}
		
		// 死んでたらリスト更新
		if( is_script_died )
		{
			// Runs when a script was destroyed; assumes the manager still exists here.
			MonoInstance<EventManager>.GetInstance().UpdateControlEventScripts();
		}
	}

	/// <summary>
	/// Notify the specified trigger and event_id.
	/// </summary>
	/// <param name="trigger">Trigger.</param>
	/// <param name="event_id">Event identifier.</param>
	public static void NotifyEvent( ScriptEventID event_id, EventTrigger trigger )
	{
		NotifyEventAction( trigger, delegate( EventScriptBase script ) {
			return script.OnEvent( event_id, trigger );
		});
	}
	
	/// <summary>
	/// Notifies the button event.
	/// </summary>
	/// <param name="event_id">Event identifier.</param>
	/// <param name="trigger">Trigger.</param>
	public static void NotifyButtonEvent( ButtonEventID event_id, EventTrigger trigger )
	{
		NotifyEventAction( trigger, delegate( EventScriptBase script ) {
			return script.OnButtonEvent( event_id, trigger );
		});
	}
	#endregion

}
