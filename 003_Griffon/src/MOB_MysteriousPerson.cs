/*
 * Builds a behaviour tree for a mob that attacks nearby live enemies using a weighted skill
 * choice. When it has no such enemy, it walks along the +X axis with no set end. The root selector
 * holds stuck recovery in slot 0 and the main node in slot 1. The main node holds the attack
 * behaviour ahead of the directional move.
 */
using UnityEngine;
using BehaviourTreeAI;

public class MOB_MysteriousPerson : SimpleBehaviourTreeMobAIBase
{
	public MOB_MysteriousPerson()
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

	BehaviourTreeAI.BaseNode CreateAttackPlayerNode()
	{
		FindObjectBase findObjectBase = new FindNearestEnemy( this, 1, 5.0f, ObjectStateController.IsAlive );
		
		// Weights for four skill slots, with the fourth rarely picked: 0.05 against 0.3 for each
		// of the others.
		float[] skillUseProbabilities = { 0.3f, 0.3f, 0.3f, 0.05f };
		SkillSelectorBase skillSelectorBase = GetProbabilitySkillSelector( battleData, skillUseProbabilities );
		
		SkillAttackEnemyBehaviour attackEnemy = new SkillAttackEnemyBehaviour( this, findObjectBase, skillSelectorBase );
		attackEnemy.SetAttackDist( 2.0f );
		
		return attackEnemy;
	}

	BehaviourTreeAI.BaseNode CreateMainNode()
	{
		// A distance of positive infinity gives the move no end point along +X.
		AIDirectionalMove directionalMove = new AIDirectionalMove( new Vector3( 1.0f, 0.0f, 0.0f ), float.PositiveInfinity );
		
		BehaviourTreeAI.PrioritySelectorNode mainNode = new BehaviourTreeAI.PrioritySelectorNode( 2 );
		mainNode.SetChildNode( 0, CreateAttackPlayerNode() );
		mainNode.SetChildNode( 1, new ActionBehaviour( this, directionalMove ) );
		
		return mainNode;
	}
}
