/*
 * Tutorial state that releases the guild button unconditionally and keeps evolution synthesis
 * locked; events go to the base handler and then the quest-failure retry, returning true only when
 * one consumes them.
 */
using GriffonData;
using Griffon.Models;
using Solleren.Griffon.Network;

/// <summary>
/// ゲーム開始からメインストーリー1-0までのチュートリアル
/// </summary>
public class EVT_Tuto_State_30 : EVT_Tuto_State_Base
{
	/// <summary>
	/// 無視すべきFunctionがあれば記載.
	/// </summary>
	/// <example>FunctionLock(FunctionType.Vs)</example>
	protected override void UpdateFunctionLock()
	{
		// ボタンの解放設定		
		FunctionLock(ButtonEventID.Synthesis_TopEvolution);

		FunctionRelease(ButtonEventID.Permanent_Guild);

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

		return false;
	}
}
