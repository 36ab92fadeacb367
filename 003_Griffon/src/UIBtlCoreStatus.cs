/*
 * When the battle UI reports a core, creates an HP gauge under this object and binds it to that
 * core. A core on the left team gets the blue prefab and any other gets the red one.
 */
using UnityEngine;
using Griffon;

public class UIBtlCoreStatus  : GriffonBehaviour
{
	/// <summary>
	/// プレハブ
	/// </summary>
	[SerializeField]
	private GameObject blueCoreHpPrefab = null;
	[SerializeField]
	private GameObject redCoreHpPrefab = null;
	
	/// <summary>
	/// Awake
	/// </summary>
	void Awake()
	{
		var battle_ui = MonoInstance<BtlUIMain>.GetInstance();
		if (battle_ui != null) {
			battle_ui.notify_attach_core += notify_attach_core;
		}
	}
	
	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnDestroy()
	{
		var battle_ui = MonoInstance<BtlUIMain>.GetInstance();
		if (battle_ui != null) {
			battle_ui.notify_attach_core -= notify_attach_core;
		}
	}
	
	/// <summary>
	/// 敵・味方のコアが生成された
	/// </summary>
	/// <param name="btl_data">Btl_data.</param>
	private void notify_attach_core(BattleData btl_data)
	{
		if (btl_data == null) {
			return;
		}

		// The core's team is compared with BattleScene's left team ID, cast to long.
		var isBlue = (btl_data.TeamId == (long) MonoInstance<BattleScene>.GetInstance().LeftTeamInfo.teamid);
		
		var target = isBlue == true ? blueCoreHpPrefab : redCoreHpPrefab;
		var obj = GameObject.Instantiate(target) as GameObject;
		if (obj == null) {
			return;
		}
		
		// After reparenting, the prefab's local position and scale are copied so the gauge keeps
		// its layout.
		obj.transform.parent 		= transform;
		obj.transform.localPosition = target.transform.localPosition;
		obj.transform.localScale	= target.transform.localScale;

		var script = obj.GetComponent<BtlGuardTargetHP>();
		// Slot 0 is blue and slot 1 is red.
		script.SetIndex(isBlue ? 0 : 1);
		script.Reset();
		script.AddTarget(btl_data);
	}
}
