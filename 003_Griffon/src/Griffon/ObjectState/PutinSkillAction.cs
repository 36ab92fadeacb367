/*
 * After syncing the action, creates a networked put-in object at the hit offset when the collision
 * appears, on the controlling client only.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;

	/// <summary>
	/// 投げ込みスキルアクション
	/// </summary>
	public class PutinSkillAction : SkillAction
	{
		public PutinSkillAction( BattleData battleData ) 
		: base( battleData )
		{	
		}

		public override BattleData ActionTargetData {get;set;}

		// 当たり判定出力時
		public override void onCollisionAppear
		( 
			CRITERION_TYPE type, Vector3 offset,
			float time, float width, float height, int id
		)
		{
			// 同期
			PlaySynchroSkillAction( type, offset, time, width, height, id );
			
			if ( !Game.Manager.ManagerBase< CharaManager >.GetInstance().IsUnderControl( battleData.ObjectID ) )
				return;
			
			MakePutinObject( AttackParam, battleData, offset, ActionTargetData );
		}

		/// <summary>
		/// Converts the local offset to a world position with the owner's transform, and sends the
		/// owner's yaw as a whole number of degrees.
		/// </summary>
		public static void MakePutinObject( AttackParameter attackParam, BattleData owner, Vector3 offset, BattleData ActionTargetData )
		{
			
			Vector3 pos = owner.CachedTransform.TransformPoint( offset );
			// The cast truncates the yaw, so 270.9 degrees becomes 270; eulerAngles.y lies in the
			// range 0 to 360.
			uint rotate = ( uint )( owner.CachedTransform.rotation.eulerAngles.y );
			
			// ネットワークのドカットオブジェクト作成
			PutinSkillController.MakeNetworkObject( owner, attackParam, pos , rotate, ActionTargetData );
		}
	}
}
