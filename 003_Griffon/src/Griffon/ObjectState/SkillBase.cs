/*
 * Base for skills made of one or more skill actions. MakeSkill picks CombinationSkill,
 * PressAndHoldSkill or OneShotSkill from the skill type. Each FireSkillAction call ends the
 * running action, points the shared AttackParam at the new step's data, and creates a fresh
 * SkillAction through SkillAction.CreateSkillAction. Only one action is held at a time in
 * skillAction, and EndSkillAction cancels its press condition and disposes it. Callers fire, call
 * OnUpdate each frame, check IsDone, and must call Dispose to release the self condition.
 */
namespace Griffon.ObjectState
{
	using System;

	using UnityEngine;

	using GriffonData;
	using SKILL_TYPE = Solleren.Griffon.Network.SKILL_TYPE;

	/// <summary>
	/// スキルの基底クラス
	/// </summary>
	public abstract class SkillBase : IDisposable
	{
		/// <summary>
		/// スキルを開始
		/// </summary>
		/// <returns></returns>
		public abstract bool FireSkill( int index );

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_battleData"></param>
		/// <param name="_skillData"></param>
		public SkillBase( BattleData _battleData, SKILL_DATA _skillData )
		{
			// One self condition is created per skill and referenced once. Dispose releases that
			// reference.
			battleData = _battleData;
			gameObject = battleData.gameObject;
			actionCtrl = battleData.ActionCtrl;

			// このオブジェクトのスキルセルフ条件を作成して参照を追加
			ISkillSelfCondition selfCondition = SkillSelfConditionController.MakeSelfCondition( battleData, _skillData );
			selfCondition.AddReference();

			// AttackParam is shared by every step; FireSkillAction updates its step data in place
			// rather than making a new one.
			AttackParam = new AttackParameter( _skillData, selfCondition );
		}
		
		protected GameObject gameObject
		{ get; private set; }

		protected BattleData battleData
		{ get; private set; }

		// スキルアクション制御部分（途中でスキルを止める時はこいつで止める）
		protected SkillAction skillAction
		{
			// Replaced on each fire and set to null by EndSkillAction; subclasses test for null to
			// tell that the chain has ended.
			get; set;
		}

		protected AttackParameter AttackParam
		{
			get; private set;
		}

		protected ActionController actionCtrl;

		/// <summary>
		/// スキルを終わらせる時（タスクタブレットの中止コマンドで呼ばれる物）
		/// </summary>
		public virtual void Dispose()
		{
			// カメラエフェクト終了
				if ( battleData != null
				     && Game.Manager.ManagerBase<CharaManager>.GetInstance () != null
					 && battleData.ObjectID == Game.Manager.ManagerBase<CharaManager>.GetInstance ().SelfObjectID
				)
				{
					var cameraEffectComponent = CameraUtil.FindCameraEffectComponent ();
					if ( cameraEffectComponent != null )
					{
						cameraEffectComponent.ZoomEnd ();	
					}
					
				}
			
			// スキルアクションの削除
			if( skillAction != null )
			{
				skillAction.IsTimeControl = true;
			}
			// The self-condition reference added in the constructor is released here.
			AttackParam.SkillSelfCondition.RemoveReference();
			// Runs after the reference is released, so an action that is still running is disposed
			// along with its press condition.
			EndSkillAction();

		}

		/// <summary>
		/// スキルを開始
		/// </summary>
		/// <returns></returns>
		public bool FireSkill()
		{
			// Always starts from step 0.
			return FireSkill( 0 );
		}

		/// <summary>
		/// スキルアクション開始
		/// </summary>
		/// <returns></returns>
		protected virtual bool FireSkillAction( int actionIndex )
		{
			return FireSkillAction( AttackParam.GetActionData( actionIndex ), null, null );
		}

		/// <summary>
		/// スキルアクションを開始（ターゲット指定あり）
		/// </summary>
		/// <param name="skill"></param>
		/// <param name="actionTarget"></param>
		/// <returns></returns>
		protected virtual bool FireSkillAction( int actionIndex, BattleData actionTargetData )
		{
			return FireSkillAction( AttackParam.GetActionData( actionIndex ), actionTargetData, null );
		}

		/// <summary>
		/// スキルアクションを開始（座標指定あり）
		/// </summary>
		/// <param name="skill"></param>
		/// <param name="actionTarget"></param>
		/// <returns></returns>
		protected virtual bool FireSkillAction( int actionIndex, Vector3 actionTargetPosition )
		{
			return FireSkillAction( AttackParam.GetActionData( actionIndex ), null, actionTargetPosition );
		}
		

		/// <summary>
		/// スキルアクションを開始
		/// </summary>
		/// <param name="skill"></param>
		/// <returns></returns>
		protected virtual bool FireSkillAction( SKILL_ACTION_DATA skillActionData )
		{
			return FireSkillAction( skillActionData, null, null );
		}
	
		/// <summary>
		/// スキルアクションを開始（ターゲット指定あり）
		/// </summary>
		/// <param name="skill"></param>
		/// <param name="actionTarget"></param>
		/// <returns></returns>
		protected virtual bool FireSkillAction( SKILL_ACTION_DATA skillActionData, BattleData actionTargetData, Vector3? actionTargetPosition )
		{
			// 実行中のアクションを終了
			EndSkillAction();

			// スキルデータの更新
			AttackParam.UpdateSkillAction( skillActionData );

			// コンボ制御クラスポインタ
			skillAction = SkillAction.CreateSkillAction( battleData, AttackParam );
			// Both target fields are set, so one of them is null unless a caller passes both.
			skillAction.ActionTargetData = actionTargetData;
			skillAction.ActionTargetPosition = actionTargetPosition;
			// The new action stays in skillAction even when its fire returns false.
			return skillAction.FireSkillAction();
		}

		/// <summary>
		/// スキルアクションを継続
		/// (スキルアクションの FireSkillActionからの流れを途中で区切ってスキルアクションのポインタを経由して実行する）
		/// </summary>
		/// <returns></returns>
		protected virtual bool ContinueSkillAction()
		{
			// Requires an active action in skillAction.
			return skillAction.ContinueSkillAction();
		}
		
		/// <summary>
		/// プレスを押し続けるタイプのスキルのプレスを話した時の処理
		/// </summary>
		public virtual void requestPresedSkillEnd()
		{
			SKILL_ACTION_DATA skillActionData = GetActiveSkillActionData();

			if( skillActionData != null )
			{
				// The base release simply ends the step; CombinationSkill and PressAndHoldSkill
				// override this to advance instead.
				if( SkillActionTableHelper.IsPressedSkill( skillActionData ) ||
				    SkillActionTableHelper.IsChargePressedSkill( skillActionData ) )
				{
					EndSkillAction();
				}
			}
		}

		protected void DisposePressedSkill()
		{
			SKILL_ACTION_DATA skillActionData = GetActiveSkillActionData();

			if( skillActionData != null )
			{
				if( SkillActionTableHelper.IsPressedSkill( skillActionData ) ||
				    SkillActionTableHelper.IsChargePressedSkill( skillActionData ) )
				{
					// Cancels the public condition applied by the press step, so holding does not
					// outlast the action.
					battleData.ConditionCtrl.CancelPublicCondition( skillActionData.condition.id );
				}
			}
		}

		/// <summary>
		/// 現在利用している工程データを取得
		/// </summary>
		/// <returns></returns>
		protected SKILL_ACTION_DATA GetActiveSkillActionData()
		{
			// Returns null when there is no action, parameter or step data, so callers check for
			// null.
			if( skillAction != null && skillAction.AttackParam != null && skillAction.AttackParam.SkillActionData != null )
			{
				return skillAction.AttackParam.SkillActionData;
			}

			return null;
		}
		
		/// <summary>
		/// 所持しているスキルを終了し、破棄する
		/// </summary>
		protected virtual void EndSkillAction()
		{
			if( skillAction != null )
			{		
				// 念のためプレス終了
				DisposePressedSkill();

				// アクション削除
				skillAction.Dispose();
				skillAction = null;
				
			}
		}

		/// <summary>
		/// スキルが終了したか
		/// </summary>
		/// <returns>The done.</returns>
		public virtual bool IsDone()
		{
			// True once the action is gone or reports done; CombinationSkill narrows this to the
			// null case only.
			return ( skillAction == null || skillAction.IsDone() );
		}

		/// <summary>
		/// ステート更新処理
		/// </summary>
		public virtual void OnUpdate()
		{
			if( skillAction != null )
			{
				skillAction.onUpdate();
			}
		}

		/// <summary>
		/// スキルタイプから生成
		/// </summary>
		/// <param name="skillData"></param>
		/// <returns></returns>
		public static SkillBase MakeSkill( BattleData _battleData, SKILL_DATA _skillData, Vector3? targetPosition )
		{
			switch( _skillData.skillType )
			{
			// All four combination types share CombinationSkill.
			case SKILL_TYPE.COMBINATION:
			case SKILL_TYPE.FAMILIAR_COMBINATION:
			case SKILL_TYPE.UMBRELLA_COMBINATION:
			case SKILL_TYPE.KAKUSEI_COMBINATION:
				// The target position is passed on, and in FireSkill it takes precedence over a
				// target object.
				return new CombinationSkill( _battleData, _skillData, targetPosition );

			case SKILL_TYPE.PRESS_AND_HOLD:
				return new PressAndHoldSkill( _battleData, _skillData, targetPosition );

			default:
				return new OneShotSkill( _battleData, _skillData, targetPosition );
			}
		}

		/// <summary>
		/// スキルタイプから生成
		/// </summary>
		/// <param name="skillData"></param>
		/// <returns></returns>
		public static SkillBase MakeSkill( BattleData _battleData, SKILL_DATA _skillData, BattleData targetObject )
		{
			switch( _skillData.skillType )
			{
			case SKILL_TYPE.COMBINATION:
			case SKILL_TYPE.FAMILIAR_COMBINATION:
			case SKILL_TYPE.UMBRELLA_COMBINATION:
			case SKILL_TYPE.KAKUSEI_COMBINATION:
				// Combination and press-and-hold skills do not receive the target object here, so
				// their steps fire with a null target.
				return new CombinationSkill( _battleData, _skillData );
				
			case SKILL_TYPE.PRESS_AND_HOLD:
				return new PressAndHoldSkill( _battleData, _skillData );
				
			default:
				// Only one-shot skills keep the target object, which FireSkill passes to the
				// action because no position is set.
				return new OneShotSkill( _battleData, _skillData, targetObject );
			}
		}

		public SkillAction GetSkillAction()
		{
			// Returns null when no action is running.
			return skillAction;
		}
	}
}
