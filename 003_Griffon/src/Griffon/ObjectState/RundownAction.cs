/*
 * Keeps a hit area active for a run-down. On fire it requests an attack with the skill's data and
 * opens the collision from the action's HIT entry with unlimited time. It then re-requests the
 * attack every timeLimit seconds so that targets can be hit again. It also reports the action
 * start over the network, and Dispose erases the attack.
 */
namespace Griffon.ObjectState
{
	using System.Linq;

	using UnityEngine;


	public class RunDownAction : ObjectAction
	{	
		public RunDownAction(GriffonData.SKILL_DATA _skillData , GriffonData.SKILL_ACTION_DATA _skillActionData , BattleData battleData )
		:base(battleData)
		{
			skillData = _skillData;
			skillActionData = _skillActionData;
		}

		public override bool FireSkillAction()
		{
			if( battleData.HitCtrl != null )
			{
				// Uses the null skill condition instead of a per-skill self condition.
				var parameter = new AttackParameter( skillData, battleData.SkillSelfCtrl.GetNullSkillCondition() );
				battleData.HitCtrl.requestAttack( parameter );
				
				ActionData action = m_actionCtrl.GetActionOrDefault( skillActionData.actionId );
				
				if( action != null )
				{
					// Only the first HIT entry of the action is used.
					hit             = action.list_action.FirstOrDefault( data => data.type == ACTIONDATA_TYPE.HIT ) as HitData;

					if( hit != null )
					{
						hitResetTiming  = hit.timeLimit;
						hitResetWait    = hit.timeLimit;
						
						// float.MaxValue keeps the collision open, so the periodic reset in
						// onUpdate is what refreshes hits.
						battleData.HitCtrl.onCollisionAppear(
							hit.criterionType , 
							hit.offsetPoisiton ,
							float.MaxValue , 
							hit.sizeWidth ,
							hit.sizeHeight
						);
					}
					else
					{
						Logger.Warning( "RunDownAction : HitRect not found : SkillActionID " + skillActionData.actionId );
					}
				}
			}
			
			if( battleData.NetworkSkillCtrl != null )
			{
				// ネットワークパケット
				battleData.NetworkSkillCtrl.onActionStart( SkillTableHelper.IdForServer( skillData ) , skillActionData );
			}
			
			// Returns true even when no HitCtrl or hit data was found.
			return true;
		}

		public override void onUpdate()
		{
			base.onUpdate();

			if( battleData.HitCtrl != null && hit != null )
			{
				hitResetWait -= Time.deltaTime;

				// Example: a timeLimit of 0.5 recreates the attack about every half second, and a
				// timeLimit of 0 resets it on every frame.
				if( hitResetWait < 0.0f )
				{
					battleData.HitCtrl.eraseAttack();

					var parameter = new AttackParameter( skillData, battleData.SkillSelfCtrl.GetNullSkillCondition() );
					battleData.HitCtrl.requestAttack( parameter );

					battleData.HitCtrl.onCollisionAppear(
						hit.criterionType , 
						hit.offsetPoisiton , 
						float.MaxValue , 
						hit.sizeWidth ,
						hit.sizeHeight
					);

					hitResetWait = hitResetTiming;
				}
			}
		}

		public override void Dispose()
		{
			base.Dispose();

			if( battleData.HitCtrl != null )
			{			
				battleData.HitCtrl.eraseAttack();
			}
		}

		private float hitResetWait = 0.0f;
		private float hitResetTiming = 0.0f;
		
		private HitData hit;
		
		private GriffonData.SKILL_DATA skillData;
		
		private GriffonData.SKILL_ACTION_DATA skillActionData;
	}
}
