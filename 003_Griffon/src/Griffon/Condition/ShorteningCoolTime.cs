/*
 * Shortens the cooldowns of the four player skill slots by a percentage param. Activate loads the
 * invoke effect ID and applies the param once. Later changes to the param apply the new value
 * again. Each application spawns the invoke effect at the unit when an ID is known.
 */
#pragma warning disable 1591
using UnityEngine;

namespace Griffon.Condition
{
	public class ShorteningCoolTime : ConditionBase
	{
		/// <summary>
		/// Stays 0 when the visual data is missing, and a 0 ID suppresses the invoke effect.
		/// </summary>
		private int invokeEffectID;

		public ShorteningCoolTime( BattleData myBattleData ) : base( myBattleData )
		{
		}

		protected override ConditionAction GetConditionType()
		{
			return ConditionAction.SHORTENING_COOL_TIME;
		}

		/// <summary>
		/// Activate the set condition.
		/// </summary>
		public override bool Activate( float time , BattleData fromBattleData , Vector3? damagePosition , float param )
		{
			// 基本アクティベート処理
			if( ! base.Activate( time , fromBattleData , damagePosition , param ) ) {
				return false;
			}

			GriffonData.ConditionVisualData condData = DatabaseAsset.GetInstance().GetConditionVisualData( GetConditionType() );
			if( condData != null )
			{
				invokeEffectID = condData.fixedEffectId;
			}

			// クールタイム短縮処理を実行
			RecoverAllSkillCoolTime( param * 0.01f );

			return true;
		}

		/// <summary>
		/// Updates the parameter.
		/// </summary>
		/// <param name="param">Parameter.</param>
		public override void UpdateParam( float param )
		{
			// The comparison runs before base.UpdateParam stores the new value, so an unchanged
			// param does not shorten cooldowns a second time.
			if( ConditionParam != param )
			{
				RecoverAllSkillCoolTime( param * 0.01f );
			}
			base.UpdateParam( param );
		}

		/// <summary>
		/// Recovers all skill cool time.
		/// </summary>
		void RecoverAllSkillCoolTime( float rate )
		{
			// Slots 1 to 4; a slot with no skill returns null and is skipped.
			PLAYER_SKILL_SLOT[] slots = new PLAYER_SKILL_SLOT[]
			{
				PLAYER_SKILL_SLOT.SKILL_SLOT1 ,
				PLAYER_SKILL_SLOT.SKILL_SLOT2 ,
				PLAYER_SKILL_SLOT.SKILL_SLOT3 ,
				PLAYER_SKILL_SLOT.SKILL_SLOT4
			};
			for( int i = 0; i < slots.Length; ++i )
			{
				BattleSkillParam skill = battleData.GetSkill( (uint)slots[i] );
				if( skill == null )
				{
					continue;
				}

				// 実スキルクールタイムを削減する.
				if( Mathf.Abs( rate - 1.0f ) <= float.Epsilon )
				{
					// A rate of 1.0 (param 100) resets the skill outright; any other rate, such as
					// param 30 giving 0.3, goes through RecoveryCoolTime.
					skill.OnResetSkill();
				}
				else
				{
					skill.RecoveryCoolTime( rate );
				}
			}

			// Effectの起動.
			if( invokeEffectID != 0 )
			{
				battleData.EffectRoot.CreateEffect( invokeEffectID , false , battleData.CachedTransform.position , new EffectLoadNotification( battleData.effectOwner ) );
			}
		}
	}
}
