/*
 * Lets the owner move at the step's moveSpeed while the action plays, and forces movement to stop
 * when the action is disposed.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;

	/// <summary>
	/// 移動可能スキルアクション
	/// </summary>
	public class MovableSkillAction : SkillAction
	{
		public MovableSkillAction( BattleData battleData )
			: base( battleData )
		{
		}

		public override bool FireSkillAction()
		{
			// Movement is granted only when the base fire succeeds.
			if( base.FireSkillAction() )
			{
				// 移動可能に
				battleData.MoveCtrl.RequestMovableSkillMove( AttackParam.SkillActionData.moveSpeed );

				return true;
			}

			return false;
		}

		public override void Dispose ()
		{
			base.Dispose ();

			// 強制停止
			battleData.MoveCtrl.RequestStopMove();
		}
	}
}
