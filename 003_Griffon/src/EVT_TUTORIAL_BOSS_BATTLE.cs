/*
 * Boss tutorial battle built on the story battle script. On the first standby entry, from home or
 * from a battle, it plays drama section 100 and then shows the start-button guide; later entries
 * show the guide alone. When the target quest is cleared, it runs the base clear handling,
 * advances tutorial progress to stage 3 and unlocks an achievement.
 */
using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;
using GriffonData;


/// <summary>
/// チュートリアル戦闘処理(ボス)
/// </summary>
public class EVT_TUTORIAL_BOSS_BATTLE : EVT_STORY_BATTLE
{
	/// <summary>
	/// スタンバイシーンからのチュートリアルの終了処理が終わったか
	/// </summary>
	protected bool isStandbyEventEnd
	{
		get;
		set;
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
			case ScriptEventID.Battle_Enter_StandbyFromHome:
			case ScriptEventID.Battle_Enter_StandbyFromBattle:
				// バトル準備画面のチュートリアル
				if( !isStandbyEventEnd )
				{
					// The flag is set before the drama starts, so any later standby entry takes
					// the guide-only branch.
					isStandbyEventEnd = true;
					// 初回、ドラマの終了待ちをしてガイド表示
					StartCoroutine( PlayCharacterDrama( GetDramaID(), 100, () =>
					{
						ShowUINavigation( NavigationEventID.RoomStandby_StartButton );
					}) );

				}
				else
				{
					// 2回目以降はガイドのみ表示
					ShowUINavigation( NavigationEventID.RoomStandby_StartButton );
				}
				break;
		}
		return false;
	}


	protected override void OnTargetQuestClear( QuestIdentifier id )
	{
		base.OnTargetQuestClear( id );

		// チュートリアルの進捗を進める
		EventScriptTutorial.UpdateTutorial( EventTutorialConstants.TutorialProgress_3 );
		GooglePlayGamesService.GooglePlayGames.getInstance().UnlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER");
	}
}
