/*
 * Turns on free rotation for this monster's state controller when its view starts.
 */
using UnityEngine;
using GriffonData;

/// <summary>
/// フレイムドレイク
/// </summary>
public class MOB_200210000_view : AIViewBase
{
	protected override void OnStart()
	{
		base.OnStart();

		var stateController = this.battleData.StateCtrl;
		stateController.IsFreeRotateMode = true;
	}
}
