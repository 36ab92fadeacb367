/*
 * Runs a skill as a chain of skill actions indexed into SKILL_DATA.skillActions, moving to the
 * next index when the current step finishes, is hit, or catches. A catch step waits for the
 * OnCatch callback from CatchSkillAction. A failed catch plays the step's nextSkillActionData as a
 * miss action and then ends. Running past the last index, or firing a secondary step, ends the
 * chain. Dispose sends a removal for any catch condition that was recorded.
 */
namespace Griffon.ObjectState
{
	using GriffonData;
	using SKILL_ACTION_TYPE = Solleren.Griffon.Network.SKILL_ACTION_TYPE;
	using UnityEngine;

	public class CombinationSkill : OneShotSkill
	{
		/// <summary>
		/// Index of the step now running; PlayNextSkillAction fires skillActionIndex + 1.
		/// </summary>
		protected int skillActionIndex;
		/// <summary>
		/// Set by the OnCatch callback, read in OnUpdate to pick the next step, and read in Dispose
		/// to clear catch data.
		/// </summary>
		private bool isCatch;
		/// <summary>
		/// True while the miss action of a failed catch is running, so the next idle update ends
		/// the skill.
		/// </summary>
		private bool isPlayCatchMistakeAction;

		public CombinationSkill( BattleData battleData, GriffonData.SKILL_DATA _skillData )
			: base( battleData, _skillData )
		{
		}

		public CombinationSkill( BattleData battleData, GriffonData.SKILL_DATA _skillData, Vector3? targetPosition ) 
			: base( battleData, _skillData, targetPosition )
		{
		}

		public CombinationSkill( BattleData battleData, GriffonData.SKILL_DATA _skillData, BattleData _targetObject ) 
			: base( battleData, _skillData, _targetObject )
		{
		}

		public override bool FireSkill( int index )
		{
			// コンボを格納インデックスを記憶
			skillActionIndex = index;

			SKILL_DATA skillData = AttackParam.SkillData;
			SKILL_ACTION_DATA skillActionData = AttackParam.GetActionData( index );

			// もし、前段階最終工程の場合は失敗しているので、後段階削除して抜ける
			if( skillData.skillActions.Count < ( index + 1 ) )
			{
				EndSkillAction();
				return false;
			}

			// アクション実行
			bool isFire = false;
			if( skillTargetPosition != null )
			{
				isFire = FireSkillAction( index, ( Vector3 )skillTargetPosition );
			}
			else
			{
				isFire = FireSkillAction( index, targetObject );				
			}

			// 工程が失敗していた場合削除して抜ける
			if( isFire )
			{
				if( SkillActionTableHelper.IsCatchSkill( skillActionData ) )
				{
					// キャッチタイプの場合は、キャッチスキルアクションに通知関数を追加して抜ける
					CatchSkillAction skillAction = this.skillAction as CatchSkillAction;
					if( skillAction != null )
					{
						// The callback advances the chain directly from the hit, without waiting
						// for the catch action to finish playing.
						skillAction.OnCatch += ( DAMAGE_DATA damage ) => {
							isCatch = true;
							PlayNextSkillAction();
						};
					}
					// Reset for each new catch step so that its miss action can be played once.
					isPlayCatchMistakeAction = false;
					return true;
				}
				else if( SkillActionTableHelper.IsSecondarySkill( skillActionData ) )
				{
					// セカンダリのスキル判定の場合は失敗で終了する
					EndSkillAction();

					// コンボは終了
					return false;
				}
			}

			return true;
		}

		public override void Dispose()
		{
			base.Dispose();

			if( isCatch )
			{
				// キャッチ中の設定を消す
				if( battleData.privateFlag.getCatchObjectID() != 0 && battleData.privateFlag.getCatchConditionID() != 0 )
				{
					if( battleData.NetworkSkillCtrl != null )
					{
						battleData.NetworkSkillCtrl.onSendConditionRemove( battleData.privateFlag.getCatchObjectID(), battleData.privateFlag.getCatchConditionID() );
					}
				}

				battleData.privateFlag.clearCatchData();

				// キャッチフラグ削除
				isCatch = false;
			}
		}

		protected void PlayNextSkillAction()
		{
			FireSkill( skillActionIndex + 1 );
		}

		public override void OnUpdate()
		{
			base.OnUpdate();

			// There is nothing to check once the chain has ended and skillAction has been cleared.
			if( skillAction == null || AttackParam == null )
				return;

			// 格納している工程を取得
			SKILL_ACTION_DATA skillActionData = AttackParam.SkillActionData;

			// A rampart step advances when its action reports done, since otherwise it would wait
			// on a hit.
			if( skillActionData.skillType == SKILL_ACTION_TYPE.RAMPART )
			{
				// ラパート設置は当てないと終了しないので一定時間後に終了させる
				if( skillAction.IsDone() )
				{
					PlayNextSkillAction();
				}
			}
			else if( skillActionData.skillType == SKILL_ACTION_TYPE.PUTIN )
			{
				// A put-in step ends the whole skill when done, but moves to the next step once
				// isDamaged reports true.
				if( skillAction.IsDone() )
				{
					EndSkillAction();
				}
				else if( skillAction.isDamaged() )
				{
					PlayNextSkillAction();
				}
			}
			else if( skillAction.IsPlayingAction() == false )
			{
				if( isPlayCatchMistakeAction == false )
				{
					// A catch step that finished without isCatch being set counts as a miss.
					if( SkillActionTableHelper.IsCatchSkill( skillActionData ) == false || isCatch )
					{
						// キャッチスキル以外なので次のスキルに移行
						// もしくは、キャッチ成功なので次のスキルに移行
						PlayNextSkillAction();
					}
					else
					{
						// キャッチスキルなのに失敗しているので、失敗アクションが存在する場合はそれを実行して終了
						isPlayCatchMistakeAction = true;

						var mistakeSkillActionData = skillActionData.nextSkillActionData;
						if( mistakeSkillActionData != null )
						{
							// With no miss action, skillAction stays the finished catch action, so
							// the next idle update reaches EndSkillAction.
							FireSkillAction( mistakeSkillActionData );
						}
					}
				}
				else
				{
					EndSkillAction();
				}
			}
		}

		/// <summary>
		/// プレスを押し続けるタイプのスキル終了処理
		/// </summary>
		/// <remarks>
		/// ※warning!!!!
		/// プレスを離した処理とは連動しません。
		/// </remarks>
		public override void requestPresedSkillEnd()
		{
			// 実行中の工程データを取得
			SKILL_ACTION_DATA skillActionData = GetActiveSkillActionData();
			if( skillActionData != null )
			{
				// 工程がプレスタイプの場合、条件を消すのと、次の工程へ移行
				if( SkillActionTableHelper.IsPressedSkill( skillActionData ) )
				{
					// Cancels the public condition tied to the held step before advancing, so the
					// condition does not outlast the press.
					battleData.ConditionCtrl.CancelPublicCondition( skillActionData.condition.id );
					PlayNextSkillAction();
				}
				// 工程がプレスチャージタイプの場合、条件を消すのと、終了
				// ※この工程でプレスを話して工程を移行させる場合は上記条件になるのでそちらを利用してください
				else if( SkillActionTableHelper.IsChargePressedSkill( skillActionData ) )
				{
					// A charge-press step ends the chain instead of advancing.
					battleData.ConditionCtrl.CancelPublicCondition( skillActionData.condition.id );
					EndSkillAction();
				}
			}
		}

		/// <summary>
		/// スキルが終了しているか
		/// </summary>
		/// <returns></returns>
		public override bool IsDone()
		{
			// Unlike the base check, a finished action still counts as running until the chain
			// clears skillAction.
			return ( skillAction == null );
		}
	}
}
