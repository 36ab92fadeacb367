/*
 * Base for numbered tutorial states: it applies button locks on creation and again on tutorial,
 * user, character or lock-update events, deletes itself on returning to the title, and remembers
 * the first state ID it sees so that a start event with a different ID removes it. The shown
 * subclasses set their own locks and call base last, so CommonFunctionLock runs after them.
 */
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;

/// <summary>
/// Stateを持つチュートリアルの基底クラス.
/// </summary>
public class EVT_Tuto_State_Base : EventScriptTutorial
{
	protected int? TargetID { get; private set; } = null;    // 管理用ID.
	bool IsQuestFailure { get; set; } = false;

	public override void OnCreate()
	{
		base.OnCreate();

		UpdateFunctionLock();
	}

	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		if (IsWaitingDelete)
		{
			return false;
		}

		switch (id)
		{
			// タイトルシーンに戻ったら、破棄
			case ScriptEventID.Scene_Enter_Title:
				DeleteThis();
				break;
			// プレーヤー情報が更新されたら現在の解放状況に更新
			case ScriptEventID.Tutorial_Update:
			case ScriptEventID.User_Update:
			case ScriptEventID.Character_Update:
			case ScriptEventID.Update_FunctionLock:
				UpdateFunctionLock();
				break;
			// Stateが開始したことを知らせるイベント
			case ScriptEventID.Tutorial_State_Start:
				OnTutorialStateStart(trigger);
				break;
		}

		return false;
	}

	/// <summary>
	/// クエストの敗北時にリトライさせるイベント
	/// </summary>
	protected bool OnEventForQuestFailure(ScriptEventID id, EventTrigger trigger)
	{
		switch (id)
		{
			case ScriptEventID.Battle_Result:
				// チュートリアルクエスト終了時の分岐
				IsQuestFailure = IsFailureQuest(trigger);
				break;

			case ScriptEventID.Battle_QuestResultAfter:
				// 失敗していた場合、リトライさせる
				if (IsQuestFailure == true)
				{
					// Returning true marks the event as held while the retry runs; the trigger is
					// resolved only inside this callback.
					QuestFailureEvent(() =>
					{
						// IsQuestFailureをfalseに戻して再度実行しない場合はTrigger.OnResultを呼び出す必要がある
						IsQuestFailure = false;
						trigger.OnResult();
					});
					return true;
				}

				break;
		}

		return false;
	}

	protected bool IsFailureQuest(EventTrigger trigger)
	{
		// A missing or other-typed param gives null, and null == false is false, so only an
		// explicit isClear of false counts as failure.
		return (trigger.Param as EventBattleQuestResult)?.isClear == false;
	}

	/// <summary>
	/// チュートリアルStateの開始イベント.
	/// </summary>
	protected virtual void OnTutorialStateStart(EventTrigger trigger)
	{
		EventTutorialStateParam param = trigger.Param as EventTutorialStateParam;

		if (param == null)
		{
			return;
		}

		if (TargetID == null)
		{
			TargetID = param.ID;
		}
		else if (TargetID != param.ID)
		{
			// 違うStateに移行したら自身を削除する
			DeleteThis();
		}
	}

	/// <summary>
	/// 解放するボタンの調整
	/// </summary>
	protected virtual void UpdateFunctionLock()
	{
		CommonFunctionLock();
	}
}
