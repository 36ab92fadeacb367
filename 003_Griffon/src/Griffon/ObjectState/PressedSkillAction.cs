/*
 * Sends an action-end notice on disposal. When asked to end, it ends only the hit detection and
 * leaves the action itself alive.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;

	/// <summary>
	/// プレスを押し続ける押オンバレット系スキルアクション
	/// </summary>
	public class PressedSkillAction : SkillAction
	{
		public PressedSkillAction( BattleData battleData ) 
		: base( battleData )
		{	
		}

		public override void Dispose()
		{
			// スキル終了通知
			SendSkillAction( ( ctrl ) => ctrl.onActionEnd( AttackParam.SkillID ) );

			base.Dispose();
		}

		protected override void EndSkillAction()
		{
			// スキル当たり判定終了
			if( battleData.HitCtrl != null )
			{			
				battleData.HitCtrl.eraseAttack();
				// Cleared only when HitCtrl exists.
				IsTimeControl = false;
			}
		}

	}
}
