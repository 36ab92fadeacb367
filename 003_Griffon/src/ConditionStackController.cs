/*
 * Tracks repeated hits of the stackable condition kinds listed in StackConditions and decides when
 * the owner's current level of that kind rises by one. UpdateStack reads the owner's current level
 * from ConditionCtrl and lets GetNextLevelStackCondition count hits per kind in stackInStackCount.
 * On a level-up it applies the next level's table data through ConditionCtrl. Update clears a
 * kind's count once that kind is no longer active on the owner.
 */
using UnityEngine;
using Griffon.Condition;
using Solleren.Griffon.Network;
using GriffonData;

//==================================================
//== ConditionStackController
//==================================================
public class ConditionStackController
{
	/// <summary>
	/// StackKindToIndex returns this for kinds outside StackConditions, and UpdateStack then
	/// returns false.
	/// </summary>
	const int NoStackKindIndex = -1;
	
	BattleData battleData;
	/// <summary>
	/// One hit counter per StackConditions entry, in the same order, indexed through
	/// StackKindToIndex.
	/// </summary>
	int[] stackInStackCount;
	SKILL_DATA breakLevel3SkillData;

	readonly BATTLE_CONDITION_KIND[] StackConditions = 
	{
		BATTLE_CONDITION_KIND.STATUS_ASSAULTCUSTOM,
		BATTLE_CONDITION_KIND.STATUS_BREAK,
	};

	public ConditionStackController(BattleData owner)
	{
		battleData = owner;
		stackInStackCount = new int[StackConditions.Length];
		
		breakLevel3SkillData = SkillTableHelper.GetSkillData(1130003);
	}


	void Reset()
	{
		for(int i = 0; i < stackInStackCount.Length; ++i)
		{
			stackInStackCount[i] = 0;
		}
	}

	/// <summary>
	/// Returns false when the condition has no data or its kind is not stackable. On a level-up
	/// that finds next-level data it returns the result of GenerateEnemyHitSelfAbnormalStatuses. In
	/// every other case it returns true, so a stackable hit that is only counted still reports true
	/// without applying anything.
	/// </summary>
	public bool UpdateStack(BattleData damageTarget, SkillActionDataCondition skillCondition)
	{
		if( skillCondition.data == null)
		{
			return false;
		}

		var kind = skillCondition.data.kind;

		if( StackKindToIndex(kind) == NoStackKindIndex )
		{
			return false;
		}

		// Levels are read from the owner, not from damageTarget. nextLevel - 1 is the owner's
		// current level, so a current level of 1 gives nextLevel 2.
		uint nextLevel = battleData.ConditionCtrl.GetConditionKindLevel(kind) + 1;
		var isLevelUp = GetNextLevelStackCondition(skillCondition, nextLevel - 1);

		if( isLevelUp )
		{
			ConditionData nextData = ConditionTableHelper.GetConditionDataForKind(kind, nextLevel);

			if( nextData != null)
			{
				SkillActionDataCondition nextSkillCondition = new SkillActionDataCondition();
				nextSkillCondition.id = nextData.id;
				nextSkillCondition.probabilityOfCondition = skillCondition.probabilityOfCondition;
				nextSkillCondition.data = nextData;
				
				//重撃暗愚ブレイクによるフィールド設置物の追加.
				if( kind == BATTLE_CONDITION_KIND.STATUS_BREAK &&
				   nextLevel == 3 )
				{
					// Only the first action of the preloaded skill is used, both for the network
					// start and for the spawned object.
					SKILL_ACTION_DATA action = breakLevel3SkillData.skillActions[0];
					
					//クールタイムチェック
					battleData.NetworkSkillCtrl.onActionStart( SkillTableHelper.IdForServer(breakLevel3SkillData), action );

					if( SkillActionTableHelper.IsPutinSkillAction(action) )
					{
						AttackParameter attackParam = new AttackParameter( breakLevel3SkillData, breakLevel3SkillData.skillActions[0], SkillSelfConditionController.MakeSelfCondition(battleData, breakLevel3SkillData) );

						// 固定位置に生成
						Griffon.ObjectState.PutinSkillAction.MakePutinObject( attackParam, battleData, Vector3.zero, battleData);
					}
				}

				return battleData.ConditionCtrl.GenerateEnemyHitSelfAbnormalStatuses(nextSkillCondition, damageTarget);
			}
		}

		return true;
	}
	
	/// <summary>
	/// At current level 0, a kindLevel-1 hit levels up at once and any other kindLevel does not.
	/// Above level 0, kindLevel-1 hits are counted and the second one levels up, while any other
	/// kindLevel levels up at once. Example at level 1: the first kindLevel-1 hit sets the count to
	/// 1 and returns false, and the second makes it 2, returns true and resets the count to 0.
	/// </summary>
	bool GetNextLevelStackCondition(SkillActionDataCondition skillCondition, uint nowLevel)
	{
		int stackIndex = StackKindToIndex( skillCondition.data.kind );
		uint conditionLevel = skillCondition.data.kindLevel;
		bool isLevelUp = false;
		
		//現在なし.
		if( nowLevel == 0 )
		{
			if( conditionLevel == 1 )
			{
				isLevelUp = true;
			}
		}
		else
		{
			//レベル 1 2 で２回カウント.
			if( conditionLevel == 1 )
			{
				stackInStackCount[stackIndex]++;
				
				if( stackInStackCount[stackIndex] >= 2)
				{
					isLevelUp = true;
				}
			}
			//レベル３発生
			else
			{
				isLevelUp = true;
			}
		}
		
		if( isLevelUp == false)
		{
			return false;
		}

		//リセット.
		stackInStackCount[stackIndex]=0;

		return true;
	}

	public void Update()
	{
		var conditions = battleData.ConditionCtrl;

		//状態異常が解消されていたらリセット.
		for(int i = 0; i < StackConditions.Length; ++i)
		{
			// Skips kinds whose count is already zero or that are still active, so only counts
			// left over for lapsed kinds are cleared.
			if( stackInStackCount[i] == 0 || conditions.IsActiveKind( StackConditions[i] ) == true)
			{
				continue;
			}

			stackInStackCount[i]=0;
		}
	}

	int StackKindToIndex(BATTLE_CONDITION_KIND kind)
	{
		for(int i = 0; i < StackConditions.Length; ++i)
		{
			if( StackConditions[i] == kind )
			{
				return i;
			}
		}

		return NoStackKindIndex;
	}
}
