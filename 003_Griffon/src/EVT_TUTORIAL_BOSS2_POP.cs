using UnityEngine;
using Griffon;
using Griffon.Models;


/// <summary>
/// チュートリアル戦闘後ポップアップ(ボス２)
/// </summary>
public class EVT_TUTORIAL_BOSS2_POP : EVT_STORY_HOME
{
	/// <summary>
	/// インターバル終了
	/// </summary>
	protected override void OnHomeEvent( EventTrigger trigger )
	{
		// チュートリアル進捗の更新処理
		// 先にクエストクリアの更新処理を行うとホームに戻る処理が入ってしまう恐れがあったため、
		// チュートリアル進捗の更新処理を先に処理する
		EventScriptTutorial.UpdateTutorial( EventTutorialConstants.TutorialProgress_3, ( bool obj ) =>
		{
			// ここではクエストクリアの更新などの処理を行わないので、typeで処理の分岐を行わない
			StartCoroutine( HomeEvent( trigger ) );
		} );
	}
}
