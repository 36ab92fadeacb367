/*
 * Runs a tutorial NPC from a behaviour tree. Start builds a priority selector over a
 * RandomMoveStuckBehaviour, the attack subtree and a recovery node, then restores the running node
 * ID saved in a short of private parameter 1. Each Update in which the NPC is not dead or paused
 * runs the tree once and saves the new running node ID. OnDead resets the tree with Init.
 */
using UnityEngine;
using Game.Manager;
using BehaviourTreeAI;

public class NPC_Tutorial : NpcAIBase
{
	BehaviourTreeAI.PrioritySelectorNode m_rootBehaviour;
    //プライベートパラメータのアクトステートインデックス
    int ACT_STATE_PRIVATE_PARAM_INDEX = 1;

    public override void Start()
    {
        base.Start();
        BehaviourTreeAI.BaseNode attackNode = CreateAttackNode();
        BehaviourTreeAI.BaseNode recoveryNode = BehaviourTreeHelper.CreateRecoveryNode(this, battleData);

        m_rootBehaviour = new BehaviourTreeAI.PrioritySelectorNode(3);
        m_rootBehaviour.SetChildNode(0, new RandomMoveStuckBehaviour(this));
        m_rootBehaviour.SetChildNode(1, attackNode);
        m_rootBehaviour.SetChildNode(2, recoveryNode);
        // InitializeID runs before the restored ID is handed to CheckAndSetRunningNode.
        m_rootBehaviour.InitializeID(0);

        // The ID goes through a short, so it survives the round trip only while it is at most
        // 32767.
        uint lastRunningNodeID = (uint)GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0);
        m_rootBehaviour.CheckAndSetRunningNode(lastRunningNodeID);
    }

    public override void OnDead()
    {
        base.OnDead();
        
        m_rootBehaviour.Init();
    }

    protected override void OnActiveActionEnd()
    {
        base.OnActiveActionEnd();
    }

    protected override void Update()
    {
        base.Update();

        // A dead or paused NPC neither runs the tree nor overwrites the saved node ID.
        if (battleData.IsDead || Pause)
        {
            return;
        }

        BehaviourTreeAI.BehaviourTreeResult result = m_rootBehaviour.ResetAndUpdateBehaviour();

        SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0, (short)result.RunningActionNodeID);
    }

    private BehaviourTreeAI.BaseNode CreateAttackPlayerSequence()
    {
        float a_near = 5.0f;
        // The two attack sequences differ only in the second FindNearestEnemy argument (1 or 2).
        // Both search within 5 units, filter with ObjectStateController.IsAlive and choose skills
        // through RandomSkillSelector.
        FindObjectBase findAttackTarget = new FindNearestEnemy(this, 1, a_near, ObjectStateController.IsAlive);
        return new SkillAttackEnemyBehaviour(this, findAttackTarget, new RandomSkillSelector(GetNpcAIData()));
    }

    private BehaviourTreeAI.BaseNode CreateAttackMobSequence()
    {
        float a_near = 5.0f;
        FindObjectBase findAttackTarget = new FindNearestEnemy(this, 2, a_near, ObjectStateController.IsAlive);
        return new SkillAttackEnemyBehaviour(this, findAttackTarget, new RandomSkillSelector(GetNpcAIData()));
    }

	private BehaviourTreeAI.BaseNode CreateAttackNode()
	{
		var attackPlayerSequence = CreateAttackPlayerSequence();
		var attackMobSequence = CreateAttackMobSequence();
        var followCreepNode = CreateFollowCreepNode();

        var prioritySelector = new PrioritySelectorNode(3);
		prioritySelector.SetChildNode(0, attackPlayerSequence);
		prioritySelector.SetChildNode(1, attackMobSequence);
        prioritySelector.SetChildNode(2, followCreepNode);

		// The front check depends on whether this NPC's battle data is on the same team as
		// CharaManager's SelfObject: IsOnTheRight when it is, IsOnTheLeft otherwise.
		var isFriendTeam = BattleData.IsFriendTeam(CharaManager.GetInstance().SelfObject, battleData);
		System.Func<BattleData, BattleData, bool> isFrontCheckFunc = null;
		if (isFriendTeam)
		{
			isFrontCheckFunc = CharaManager.IsOnTheRight;
		}
		else
		{
			isFrontCheckFunc = CharaManager.IsOnTheLeft;
		}
		// This is the second choice of outOfFrontSelector, a two-step sequence of
		// MoveToForeFrontBuildingBehaviour then MoveAroundBehaviour. The first choice is the
		// attack selector wrapped in a ForefrontBuildingDistanceDecorator with a 15-unit argument.
		SequenceNode outOfFrontMoveSequence = new SequenceNode(2);
		outOfFrontMoveSequence.SetChildNode(0, new MoveToForeFrontBuildingBehaviour(this, isFrontCheckFunc, false));
		outOfFrontMoveSequence.SetChildNode(1, new MoveAroundBehaviour(this));

        var outOfFrontSelector = new PrioritySelectorNode(2);
        outOfFrontSelector.SetChildNode(0, new ForefrontBuildingDistanceDecorator(prioritySelector, this, isFriendTeam, 15f));
        outOfFrontSelector.SetChildNode(1, outOfFrontMoveSequence);
		var attackHPDecorator = new AttackHPDecorator(outOfFrontSelector, this);

		return attackHPDecorator;
	}

    private BehaviourTreeAI.BaseNode CreateFollowCreepNode()
    {
        // A search range of 1,000,000 units, so a mob at almost any distance can be found; the
        // behaviour follows it with a 0.5 argument.
        float nearestLength = 1000000;
        FindObjectBase findAttackTarget = new FindNearestMob(this, nearestLength);
        return new FollowBattleDataBehaviour(this, findAttackTarget, 0.5f);

    }
}
