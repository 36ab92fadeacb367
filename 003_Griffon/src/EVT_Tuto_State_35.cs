using Griffon;

/// <summary>
/// ゲーム開始からメインストーリー1-0までのチュートリアル
/// </summary>
public class EVT_Tuto_State_35 : EVT_Tuto_State_Base
{
	/// <summary>
	/// 無視すべきFunctionがあれば記載.
	/// </summary>
	/// <example>FunctionLock(FunctionType.Vs)</example>
	protected override void UpdateFunctionLock()
	{
		// ボタンの解放設定
		FunctionLock(ButtonEventID.Synthesis_TopEvolution);

		// Only evolution stays locked in this stage.
		base.UpdateFunctionLock();
	}
}
