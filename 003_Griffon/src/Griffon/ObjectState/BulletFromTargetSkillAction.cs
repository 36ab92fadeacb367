/*
 * Turns the hit-collision event into a networked bullet that is aimed at a stored position and has
 * no target object.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;

	/// <summary>
	/// ターゲットを元に弾を放つ
	/// </summary>
	public class BulletFromTargetSkillAction : SkillAction
	{
		public BulletFromTargetSkillAction( BattleData battleData )
			: base( battleData )
		{
		}

		public override Vector3? ActionTargetPosition {get;set;}

		public override void onCollisionAppear
		( 
			CRITERION_TYPE type, Vector3 offset,
			float time, float width, float height, int id
		)
		{
			// 同期
			PlaySynchroSkillAction( type, offset, time, width, height, id );
			
			// The action is replayed for sync on every client first. Only the client controlling
			// this object goes on to create the bullet, so remote copies spawn none.
			if ( !Game.Manager.ManagerBase< CharaManager >.GetInstance().IsUnderControl( battleData.ObjectID ) )
				return;
			
			BulletController.CreateNetworkBullet( battleData, AttackParam, offset, null, ActionTargetPosition, ( BulletController obj )=>{} );
		}
	}
}
