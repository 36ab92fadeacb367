/// <summary>
/// ゲーム開始からメインストーリー1-0までのチュートリアル
/// </summary>
public class EVT_Tuto_State_999999 : EVT_Tuto_State_Base
{
	
}
