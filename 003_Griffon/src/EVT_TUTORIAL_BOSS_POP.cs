/*
 * Home-side popup after the boss tutorial. It sets the home jump to MyRoom on creation and, on
 * Scene_GoToHome before the event has ended, advances tutorial progress to stage 2, starting
 * HomeEvent only from that update's callback. HomeEvent plays drama 2000, runs the quest clear and
 * sets isEventEnd. On a first try it starts the boss battle quest; on a retry, or if that quest is
 * missing, it calls StoryEnd.
 */
using UnityEngine;
using System.Collections;
using Griffon;
using Griffon.Models;
using System.Collections.Generic;
using GriffonData;


/// <summary>
/// チュートリアル戦闘後ポップアップ(ボス)
/// </summary>
public class EVT_TUTORIAL_BOSS_POP : EventScriptStory
{
	/// <summary>
	/// イベントが終わったかどうか
	/// </summary>
	protected bool isEventEnd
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

        HomeJump = HomeJumpType.MyRoom;
    }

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
			case ScriptEventID.Scene_GoToHome:
				if( !isEventEnd )
				{
					// チュートリアル進捗の更新処理
					// 先にクエストクリアの更新処理を行うとホームに戻る処理が入ってしまう恐れがあったため、
					// チュートリアル進捗の更新処理を先に処理する
					EventScriptTutorial.UpdateTutorial( EventTutorialConstants.TutorialProgress_2, ( bool changed ) =>
					{
						// ここではクエストクリアの更新などの処理を行わないので、typeで処理の分岐を行わない
						StartCoroutine( HomeEvent( trigger ) );
					} );
					// Returning true holds the home transition until HomeEvent runs from the
					// progress-update callback.
					return true;
				}
				break;
		}
		return false;
	}

	/// <summary>
	/// ホームでのイベント
	/// </summary>
	/// <returns></returns>
	private IEnumerator HomeEvent( EventTrigger trigger )
	{
		// ドラマを再生してから終了
		yield return StartCoroutine( PlayCharacterDrama( GetDramaID(), 2000 ) );

		// HomeQuestClear receives the negation of IsFirstTry, so it gets true only on retries.
		yield return StartCoroutine( HomeQuestClear( !IsFirstTry ) );

		isEventEnd = true;

		if( IsFirstTry )
		{
			// 次のクエスト取得
			QuestTableItem next_quest = GetStoryQuest( STORY_TYPE.TUTORIAL_BOSS_BATTLE );
			if( next_quest != null )
			{
				// クエスト開始処理
				yield return StartCoroutine( QuestStart( next_quest ) );
				// yield break skips StoryEnd once the next quest has been started.
				yield break;
			}
			Logger.Warning( "not found TUTORIAL_BOSS_BATTLE quest" );
		}

		// ストーリーNo変更
		StoryEnd();
	}
}
