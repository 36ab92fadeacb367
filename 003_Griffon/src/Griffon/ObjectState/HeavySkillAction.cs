/*
 * Locks the owner's facing and requests rapid manual movement for as long as the action lives,
 * then releases both when disposed.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;

	/// <summary>
	/// 重戦士用スキルアクション
	/// </summary>
	public class HeavySkillAction : SkillAction
	{
		public HeavySkillAction ( BattleData battleData )
			: base (battleData )
		{
			battleData.StateCtrl.IsFixedObjectDirectionForSkillAction = true;
			battleData.StateCtrl.LockedDirection = battleData.Direction;
		
			battleData.MoveCtrl.RequestManualMoveMode( MoveController.MoveMode.Rapid );
		}

		public override void Dispose()
		{
			base.Dispose();

			// Stopping movement ends the rapid mode requested in the constructor.
			battleData.MoveCtrl.RequestStopMove();
			battleData.StateCtrl.IsFixedObjectDirectionForSkillAction = false;
		}
	}
}
