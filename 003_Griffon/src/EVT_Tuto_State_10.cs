/*
 * Tutorial state that keeps the same four permanent buttons locked, also locks evolution
 * synthesis, and locks guild unless joined. Events go to the base handler, then to the shared
 * quest-failure retry, and return false when neither consumes them.
 */
using Griffon;

/// <summary>
/// ゲーム開始からメインストーリー1-0までのチュートリアル
/// </summary>
public class EVT_Tuto_State_10 : EVT_Tuto_State_Base
{
	/// <summary>
	/// 無視すべきFunctionがあれば記載.
	/// </summary>
	/// <example>FunctionLock(FunctionType.Vs)</example>
	protected override void UpdateFunctionLock()
	{
		// ボタンの解放設定
		FunctionLock(ButtonEventID.Permanent_Vs);
		FunctionLock(ButtonEventID.Permanent_UserRank);
		FunctionLock(ButtonEventID.Permanent_Warehouse);
		FunctionLock(ButtonEventID.Permanent_Synthesis);

		FunctionLock(ButtonEventID.Synthesis_TopEvolution);

		if (IsJoinGuild() == false)
		{
			FunctionLock(ButtonEventID.Permanent_Guild);
		}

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
