/*
 * Spawns a networked rampart at the collision offset. Every copy syncs the action, but only the
 * controlling client creates the rampart.
 */
namespace Griffon.ObjectState
{
	/// <summary>
	/// 防壁スキルアクション
	/// </summary>
	public class RampartSkillAction : SkillAction
	{
		public RampartSkillAction( BattleData battleData ) 
		: base( battleData )
		{	
		}
		
		public override void onCollisionAppear
		( 
			CRITERION_TYPE type, UnityEngine.Vector3 offset,
			float time, float width, float height, int id
		)
		{
			// 同期
			PlaySynchroSkillAction( type, offset, time, width, height, id );
			
			if ( !Game.Manager.ManagerBase< CharaManager >.GetInstance().IsUnderControl( battleData.ObjectID ) )
				return;
		
			RampartController.CreateNetworkRampart( battleData, AttackParam, offset );
		}

	}
}
