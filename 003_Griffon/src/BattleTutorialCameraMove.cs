using UnityEngine;
using Game.Manager;

/// <summary>
/// A battle tutorial event that also points the battle camera at a target (the allied creep
/// BattleTutorialObserve saw fighting) while its drama plays, and back at the player's own
/// character afterwards. With no target the camera is left alone.
/// </summary>
public class BattleTutorialCameraMove : BattleTutorialEvent
{
	readonly GameObject target;

	public BattleTutorialCameraMove(int dramaId, int dramaIndex, bool isPausePlayer, bool isPauseAI, GameObject target)
		: base(dramaId, dramaIndex, isPausePlayer, isPauseAI)
	{
		this.target = target;
	}

	public override void StartEvent()
	{
		if (target != null)
		{
			CameraUtil.SetTargetObject(target);
		}
		base.StartEvent();
	}

	public override void StopEvent()
	{
		base.StopEvent();
		BattleData self = CharaManager.GetInstance().SelfObject;
		if (target != null && self != null)
		{
			CameraUtil.SetTargetObject(self.gameObject);
		}
	}
}
