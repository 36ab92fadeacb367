/*
 * Creates per-skill self-condition objects for the owning BattleData and applies at most one
 * recorded hit per object during Update. The static MakeSelfCondition picks whose controller to
 * use, following the parent for skills that reference it. The instance method hands out the shared
 * null object unless the owner is under CharaManager's control. Update first applies pending hits,
 * trying the stack path before the plain condition path, then drops objects whose reference count
 * is zero.
 */
using UnityEngine;
using System.Collections.Generic;

//====================================================================================
//== SkillSelfConditionController.
//==		スキルによる自分の状態変化を制御する.
//==		スキルの条件を消費するタイプに使う.
//====================================================================================
public class SkillSelfConditionController : MonoBehaviour
{
	BattleData owner;

	List<ISkillSelfConditionUpdater> conditionList = new List<ISkillSelfConditionUpdater>();
	NullSkillSelfCondition nullCondition = new NullSkillSelfCondition();

	void Start()
	{
		// owner is set only here, so a MakeSelfCondition call made before Start returns the null
		// object.
		owner = gameObject.GetComponent<BattleData>();
	}


	static public ISkillSelfCondition MakeSelfCondition(BattleData battleData, GriffonData.SKILL_DATA skillData)
	{
		// For a parent-referencing skill, only a MobBattleData can name a parent. Any other type,
		// or a parent that can't be found, yields the null object.
		if(SkillTableHelper.IsReferenceParent(skillData))
		{
			var characterData = battleData as MobBattleData;

			if( characterData == null)
			{
				return battleData.SkillSelfCtrl.GetNullSkillCondition();
			}

			var parent = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData(characterData.ParentObjectID);

			if( parent == null )
			{
				return battleData.SkillSelfCtrl.GetNullSkillCondition();
			}

			return parent.SkillSelfCtrl.MakeSelfCondition(); 
		}

		return battleData.SkillSelfCtrl.MakeSelfCondition(); 
	}

	ISkillSelfCondition MakeSelfCondition()
	{
		if( owner == null ||
			Game.Manager.ManagerBase<CharaManager>.GetInstance() == null ||
		    Game.Manager.ManagerBase<CharaManager>.GetInstance().IsUnderControl(owner.ObjectID) == false)
		{
			return GetNullSkillCondition();
		}

		var newCondition = new SkillSelfCondition();
		conditionList.Add( newCondition );
		return newCondition;
	}

	public ISkillSelfCondition GetNullSkillCondition()
	{
		return nullCondition;
	}

	void Update()
	{
		//スキルによる状態変化を処理
		conditionList.ForEach( obj => {
			obj.UpdateSkillCondition(owner);
		});

		// Removal runs after the update pass, so a pending hit on an object whose references
		// reached zero is still applied this frame. A new object starts at zero references, so it
		// is dropped at the next Update unless AddReference is called first.
		conditionList.RemoveAll( obj => {
			return obj.IsZeroReference();
		});
	}

	class NullSkillSelfCondition : ISkillSelfCondition
	{
		public NullSkillSelfCondition()
		{}

		public void AddReference()
		{
		}

		public void OnSkillActionHit(BattleData damageTarget, GriffonData.SkillActionDataCondition skillCondition)
		{}

		public void RemoveReference()
		{
		}	
	}

	class SkillSelfCondition : ISkillSelfCondition , ISkillSelfConditionUpdater
	{
		BattleData invokeDamageTarget = null;
		GriffonData.SkillActionDataCondition invokeSkillCondition = null;
		bool IsInvoked = false;

		int referenceCount = 0;


		public SkillSelfCondition()
		{}

		public void AddReference()
		{
			referenceCount++;
		}

		/// <summary>
		/// Only the first hit that has condition data and a living target is recorded. Later hits
		/// are ignored for the life of this object, even after the recorded hit is applied.
		/// </summary>
		public void OnSkillActionHit(BattleData damageTarget, GriffonData.SkillActionDataCondition skillCondition)
		{
			if(IsInvoked == true)
			{
				return;
			}

			if( skillCondition == null || skillCondition.data == null)
			{
				return;
			}

			if( damageTarget == null || damageTarget.IsDead == true)
			{
				return;
			}

			invokeDamageTarget = damageTarget;
			invokeSkillCondition = skillCondition;

			IsInvoked = true;
		}


		public void RemoveReference()
		{
			referenceCount--;
		}

		public bool IsZeroReference()
		{
			return referenceCount == 0;
		}

		public void UpdateSkillCondition(BattleData owner)
		{
			if( invokeDamageTarget != null && invokeSkillCondition != null)
			{
				// When the stack path returns false, the condition is generated directly instead.
				bool success = owner.HitCtrl.UpdateStackCondition(invokeDamageTarget, invokeSkillCondition);

				if( success == false)
				{
					owner.ConditionCtrl.GenerateEnemyHitSelfAbnormalStatuses(invokeSkillCondition, invokeDamageTarget);
				}

				invokeDamageTarget = null;
				invokeSkillCondition = null;
			}
		}
	}

	interface ISkillSelfConditionUpdater
	{
		void UpdateSkillCondition(BattleData owner);
		bool IsZeroReference();
	}
}
