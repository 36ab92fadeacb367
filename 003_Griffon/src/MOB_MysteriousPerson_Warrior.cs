/*
 * Builds a behaviour tree for a mob that prefers live fighter-category players, then any live
 * player, then mobs, and otherwise moves forward. The nodes go to
 * CreateAttackOrProtectBuildingBehaviourNode in that order, below a root selector whose slot 0 is
 * stuck recovery. Every attack node comes from CreateAttackNode and differs only in object type
 * and target filter.
 */
using System;
using Solleren.Griffon.Network;

public class MOB_MysteriousPerson_Warrior : SimpleBehaviourTreeMobAIBase
{
	public MOB_MysteriousPerson_Warrior()
	{
	}

	protected override BehaviourTreeAI.BaseNode CreateBehaviourTree()
	{
		BehaviourTreeAI.BaseNode mainNode = CreateMainNode();
		BehaviourTreeAI.PrioritySelectorNode rootNode = new BehaviourTreeAI.PrioritySelectorNode( 2 );
		rootNode.SetChildNode( 0, new RandomMoveStuckBehaviour( this ) );
		rootNode.SetChildNode( 1, mainNode );
		
		return rootNode;
	}

	BehaviourTreeAI.BaseNode CreateMainNode()
	{
		return CreateAttackOrProtectBuildingBehaviourNode( this, battleData,
			                                              CreateAttackFighterNode(),
		                                              CreateAttackNonFighterNode(),
		                                              CreateAttackMobNode(),
		                                              BehaviourTreeHelper.CreateMoveForwardNode( this, battleData )
		                                              );
	}

	static bool IsFighterAndAlive( BattleData battleData )
	{
		// A null JobCategory fails the check instead of matching any category.
		return (ObjectStateController.IsAlive( battleData )==true)&&(battleData.JobCategory != null) && (JOB_CATEGORY.FIGHTER_CATEGORY == battleData.JobCategory);
	}

	BehaviourTreeAI.BaseNode CreateAttackNode( ObjectType objectType, Func<BattleData, bool> findObjFunc )
	{
		FindObjectBase findObjectBase = new FindNearestEnemy( this, (uint)objectType, 5.0f, findObjFunc );
		
		// All three attack nodes share these four skill weights.
		float[] skillUseProbabilities = { 0.25f, 0.25f, 0.25f, 0.15f };
		SkillSelectorBase skillSelectorBase = GetProbabilitySkillSelector( battleData, skillUseProbabilities );
		
		SkillAttackEnemyBehaviour attackEnemy = new SkillAttackEnemyBehaviour( this, findObjectBase, skillSelectorBase );
		// Attack reach scales with body size: a body radius of 0.5 gives a reach of 2.0.
		attackEnemy.SetAttackDist( battleData.BodyRadius * 4.0f );
		
		return attackEnemy;
	}


	BehaviourTreeAI.BaseNode CreateAttackFighterNode()
	{
		return CreateAttackNode( ObjectType.Player, IsFighterAndAlive );
	}

	BehaviourTreeAI.BaseNode CreateAttackNonFighterNode()
	{
		return CreateAttackNode( ObjectType.Player, ObjectStateController.IsAlive );
	}

	BehaviourTreeAI.BaseNode CreateAttackMobNode()
	{
		return CreateAttackNode( ObjectType.Mob, ObjectStateController.IsAlive );
	}
}
