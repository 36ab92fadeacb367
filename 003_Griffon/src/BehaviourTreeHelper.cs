/*
 * Builds behaviour tree nodes for AI units whose direction depends on whether they are on the same
 * team as the player's own object, which is CharaManager's SelfObject. Friendly units use the
 * left-side predicate for home and the right-side predicate for enemies, and the other team gets
 * the mirror. CreateRecoveryNode and CreateProtectBuildingSequenceNode assemble SequenceNodes
 * whose children are set by index. Both rely on GetHomebaseDirection or GetEnemyDirection to
 * choose the side predicate passed on to CharaManager or to the building-move node.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;
using Game.Manager;

public static class BehaviourTreeHelper
{
  static System.Action<AIBase> bld;
  public static BaseNode CreateRecoveryNode(AIBase aiBase, BattleData battleData)
  {
    bool isFriendTeam = BattleData.IsFriendTeam(CharaManager.GetInstance().SelfObject, battleData);

    // The home building is looked up by team and home-side predicate. If none is found, the fixed
    // fallback position below is used unchanged.
    BattleData ownerBuilding = CharaManager.GetInstance().GetBuilding(battleData.TeamId, GetHomebaseDirection(battleData));
    Vector3 buildingPos = new Vector3(-42f, 0f, 0f);
    if(null != ownerBuilding)
    {
      buildingPos = ownerBuilding.CachedTransform.position;
      // Friendly units aim at the building's x − 4.5 and others at x + 4.5. z is snapped by its
      // sign: a building at z = 3 gives 1.5, and one at z = 0 gives −1.5.
      buildingPos.x += isFriendTeam ? (-4.5f ) : 4.5f;
      buildingPos.z = buildingPos.z > 0.0f ? 1.5f : -1.5f;
    }

    // Child 0 walks to the computed point and child 1 then reports running until HP reaches its
    // maximum.
    SequenceNode recoverSequence = new SequenceNode(2);
    recoverSequence.SetChildNode(0, new MoveToPosBehaviour(aiBase, new FindConstantPosition(buildingPos)));
    recoverSequence.SetChildNode(1, new RecoverBehaviour(aiBase));
    return recoverSequence;
  }

  public static Func<BattleData, BattleData, bool> GetHomebaseDirection(BattleData battleData)
  {
    bool isFriendTeam = BattleData.IsFriendTeam(CharaManager.GetInstance().SelfObject, battleData);

    if (isFriendTeam)
    {
      return CharaManager.IsOnTheLeft;
    }
    else
    {
      return CharaManager.IsOnTheRight;
    }
  }

  public static Func<BattleData, BattleData, bool> GetEnemyDirection(BattleData battleData)
  {
    bool isFriendTeam = BattleData.IsFriendTeam(CharaManager.GetInstance().SelfObject, battleData);

    if (isFriendTeam)
    {
      return CharaManager.IsOnTheRight;
    }
    else
    {
      return CharaManager.IsOnTheLeft;
    }
  }

  public static BaseNode CreateMoveForwardNode(AIBase aiBase, BattleData battleData)
  {
    bool isFriendTeam = BattleData.IsFriendTeam(CharaManager.GetInstance().SelfObject, battleData);

    // Friendly units move along −x and the rest along +x, and the infinite duration puts no time
    // limit on the directional move.
    float moveDir = isFriendTeam ? -1 : 1;

    AIDirectionalMove directionalMoveAI = new AIDirectionalMove(new Vector3(moveDir, 0f, 0f), float.PositiveInfinity);
    return new ActionBehaviour(aiBase, directionalMoveAI);
  }

  public static SequenceNode CreateProtectBuildingSequenceNode(NpcAIBase npcAIBase, BattleData battleData, bool forceInFront = false)
  {
    // The enemy-side predicate and forceInFront are handed to the building move node, which runs
    // first.
    Func<BattleData, BattleData, bool> enemyDir = GetEnemyDirection(battleData);

    SequenceNode protectBuildingSequence = new SequenceNode(4u);
    protectBuildingSequence.SetChildNode(0u, new MoveToForeFrontBuildingBehaviour(npcAIBase, enemyDir, forceInFront));
    // The retreat state is cleared between reaching the building and moving around it. The stuck
    // check runs last and may start a random move.
    protectBuildingSequence.SetChildNode(1u, new GenericActionBehaviour(npcAIBase, string.Empty, (npcAI) =>
    {
       (npcAI as NpcAIBase).ResetRetreat();
    }));

    protectBuildingSequence.SetChildNode(2u, new MoveAroundBehaviour(npcAIBase));
    protectBuildingSequence.SetChildNode(3u, new RandomMoveStuckBehaviour(npcAIBase));
    return protectBuildingSequence;
  }
}
