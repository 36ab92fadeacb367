using Griffon;

/// <summary>
/// ゲーム開始からメインストーリー1-0までのチュートリアル
/// </summary>
public class EVT_Tuto_State_40 : EVT_Tuto_State_Base
{
	/// <summary>
	/// 無視すべきFunctionがあれば記載.
	/// </summary>
	/// <example>FunctionLock(FunctionType.Vs)</example>
	protected override void UpdateFunctionLock()
	{
		// ボタンの解放設定
		FunctionRelease(ButtonEventID.Synthesis_TopEvolution);

		// Evolution is released here, the last button the opening stages held back.
		base.UpdateFunctionLock();
	}
}
