/*
 * Tutorial state that releases the versus, user rank, warehouse and synthesis buttons while
 * keeping evolution synthesis locked and guild locked unless joined.
 */
using Griffon;
using GriffonData;

/// <summary>
/// ゲーム開始からメインストーリー1-0までのチュートリアル
/// </summary>
public class EVT_Tuto_State_20 : EVT_Tuto_State_Base
{
	/// <summary>
	/// 無視すべきFunctionがあれば記載.
	/// </summary>
	/// <example>FunctionLock(FunctionType.Vs)</example>
	protected override void UpdateFunctionLock()
	{
		// ボタンの解放設定
		FunctionLock(ButtonEventID.Synthesis_TopEvolution);

		if (IsJoinGuild() == false)
		{
			FunctionLock(ButtonEventID.Permanent_Guild);
		}

		FunctionRelease(ButtonEventID.Permanent_Vs);
		FunctionRelease(ButtonEventID.Permanent_UserRank);
		FunctionRelease(ButtonEventID.Permanent_Warehouse);
		FunctionRelease(ButtonEventID.Permanent_Synthesis);

		base.UpdateFunctionLock();
	}

	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		if (IsWaitingDelete)
		{
			return false;
		}

		if (base.OnEvent(id, trigger) == true)
		{
			return true;
		}

		if (OnEventForQuestFailure(id, trigger) == true)
		{
			return true;
		}

		switch (id)
		{
			// On entering home, ClearCheckToTargetQuest decides from the main-story progress
			// constant whether the event is consumed; its result is returned directly, so nothing
			// after the switch runs.
			case ScriptEventID.Scene_Enter_Home:
				// クエスト「海難」クリア後、強化シーンに行く
				return ClearCheckToTargetQuest(trigger, STORY_TYPE.MAIN, EventTutorialConstants.TutorialProgress_3);
		}

		return false;
	}
}
