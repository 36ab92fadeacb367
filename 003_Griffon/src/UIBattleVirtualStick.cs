/*
 * Each frame reads the virtual stick, zeroes small horizontal input, inverts the whole vector
 * while the player is confused, and passes it to InputControl. A battle UI notification on player
 * attach hooks the confusion flag, and the result-start notification hides the stick.
 */
using UnityEngine;

public class UIBattleVirtualStick : GriffonBehaviour
{
	public UIVirtualStick m_virtualStick = null;
	
	/// <summary>
	/// A horizontal value within ±0.15 becomes 0 while the vertical axis is untouched, so (0.1,
	/// 0.8) becomes (0, 0.8).
	/// </summary>
	float deadZoneX = 0.15f;
	
	bool isReverse { get; set; }
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		var battle_ui = MonoInstance<BtlUIMain>.GetInstance();
		if (battle_ui != null) {
			battle_ui.notify_result_start += notify_result_start;
			battle_ui.notify_attach_player += notify_attach_player;
		}
	}
	
	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnDestroy()
	{
		var battle_ui = MonoInstance<BtlUIMain>.GetInstance();
		if (battle_ui != null) {
			battle_ui.notify_attach_player -= notify_attach_player;
			battle_ui.notify_result_start -= notify_result_start;
		}
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update()
	{
		UpdateVirtualStick();
	}
	
	private void notify_attach_player(BattleData btl_data)
	{
		if (btl_data == null) {
			return;
		}

		// The lambda sets isReverse from the confusion event, and it is not unsubscribed here.
		btl_data.ConditionCtrl.OnConfusion += (obj) => { isReverse = obj; };
	}
	
	/// <summary>
	/// バーチャルスティックを更新する
	/// </summary>
	void UpdateVirtualStick()
	{
		if (m_virtualStick == null) {
			return;
		}
		
		var pos = m_virtualStick.GetPos();
		
		// デッドゾーンを適用
		if (Mathf.Abs(pos.x) < deadZoneX) {
			pos.x = 0f;
		}
		
		if (isReverse) {
			// Both axes are negated, so (0.5, -0.3) becomes (-0.5, 0.3).
			pos *= -1f;
		}
		
		var input = InputControl.GetInstance();
		if (input == null) {
			return;
		}
		input.SetInputVelocity(pos);
	}

	/// <summary>
	/// Raises the result start event.
	/// </summary>
	/// <param name="result">Result.</param>
	void notify_result_start(string result)
	{
		this.gameObject.SetActive( false );
	}
}
