/*
 * Runs the summon tutorial when the player enters or returns home. HomeEvent loads a production
 * view, waits for it and for the scene change to finish, plays a drama, fades out and removes the
 * production. It then advances tutorial progress to stage 1. On a first try it clears the quest
 * and starts the tutorial battle quest; on a retry it fades back in, clears the quest and returns
 * to the home top. isDuring is never reset, so HomeEvent starts at most once per instance.
 */
using UnityEngine;
using System.Collections;
using GriffonData;


/// <summary>
/// グリフォン召喚のチュートリアル
/// </summary>
public class EVT_TUTORIAL_GRIFFON : EventScriptStory
{
	/// <summary>
	/// イベント処理中かどうか
	/// </summary>
	protected bool isDuring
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
		// The production is removed even if the script is deleted partway through the event,
		// before the base teardown runs.
		DeleteProduction();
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
			case ScriptEventID.Scene_Enter_Home:
			case ScriptEventID.Scene_GoToHome:
				if( !isDuring )
				{
					// 召喚開始
					StartCoroutine( HomeEvent( trigger ) );
					return true;
				}
				break;
		}
		return false;
	}


	/// <summary>
	/// センメツリュウ表示
	/// </summary>
	private UICommonProductionController production_control = null;
	/// <summary>
	/// The first callback stores the loaded component and the second plays it. The loop below polls
	/// production_control until the first callback has run.
	/// </summary>
	private IEnumerator HomeEvent( EventTrigger trigger )
	{
		isDuring = true;
		// 演出の読み込みが終わったら演出を再生するコールバックを設定
		WindowGenerator.WindowResourceAction<UICommonProductionController>( component =>
		{
			production_control = component;
		}, component =>
		{
			production_control.PlayProduction();
		}, production_control, Game.NewResources.ResourceID.ViewTheTowerProduction, UIProductionController.GetProductionParent() );

		while( production_control == null )
		{
			yield return null;
		}

		// シーンが再構築されるのを待つ
		SceneManager.RequestLoadFinish();

		// Scene loading is released first, and the drama waits until the scene change reports
		// finished.
		while( !SceneManager.IsSceneChangeFinished() )
		{
			yield return null;
		}

		// 演出が見えるように表示を待つ
		yield return new WaitForSeconds( 1.0f );

		// ドラマを再生
		yield return StartCoroutine( PlayCharacterDrama( GetDramaID(), 0 ) );

		yield return StartCoroutine( FadeManager.FadeOutAndWait() );
		// DeleteProduction also nulls the field, so the call in OnDeleteThis finds nothing left to
		// remove.
		DeleteProduction();

		EventScriptTutorial.UpdateTutorial( EventTutorialConstants.TutorialProgress_1 );

		if( IsFirstTry )
		{
			yield return StartCoroutine( HomeQuestClear() );

			var next_quest = GetStoryQuest( STORY_TYPE.TUTORIAL_BATTLE );
			if( next_quest != null )
			{
				// Analyticsへのクエストクリアの通知
				AnalyticsNotifyClearQuest();
				// クエスト開始処理
				yield return StartCoroutine( QuestStart( next_quest ) );
				yield break;
			}
			// If no battle quest is found, it logs a warning, returns to the home top and deletes
			// itself without the analytics notice.
			Logger.Warning( "not found TUTORIAL_BATTLE quest" );
			GameMainObject.GoToHomeTop();
			DeleteThis();
		}
		else
		{
			yield return StartCoroutine( FadeManager.FadeInAndWait() );
			yield return StartCoroutine( HomeQuestClear( true ) );
			// Analyticsへのクエストクリアの通知
			AnalyticsNotifyClearQuest();
			GameMainObject.GoToHomeTop();
			DeleteThis();
		}
	}

	private void DeleteProduction()
	{
		if( production_control != null )
		{
			production_control.DeleteThisObject();
			production_control = null;
		}
	}
}
