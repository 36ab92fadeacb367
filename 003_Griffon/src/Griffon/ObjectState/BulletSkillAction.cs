/*
 * Turns the hit-collision event into a networked bullet that carries both the target object and
 * the target position set on the action.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;

	/// <summary>
	/// バレット発射スキルアクション
	/// </summary>
	public class BulletSkillAction : SkillAction
	{
		public BulletSkillAction( BattleData battleData ) 
		: base( battleData )
		{
		}

		public override BattleData ActionTargetData {get;set;}
		public override Vector3? ActionTargetPosition {get;set;}
		
		public override void onCollisionAppear
		( 
			CRITERION_TYPE type, Vector3 offset,
			float time, float width, float height, int id
		)
		{
			// 同期
			PlaySynchroSkillAction( type, offset, time, width, height, id );
			
			// Sync runs on every copy, but bullet creation is limited to the controlling client.
			if ( !Game.Manager.ManagerBase< CharaManager >.GetInstance().IsUnderControl( battleData.ObjectID ) )
				return;
		
			// Either target may be null, because the SkillBase index overloads set one of them and
			// pass null for the other.
			BulletController.CreateNetworkBullet( battleData, AttackParam, offset, ActionTargetData ,ActionTargetPosition, ( BulletController obj )=>{} );
		}

	}
}
