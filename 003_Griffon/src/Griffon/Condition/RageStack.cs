/*
 * Rage stack condition. It reports RAGE_STACK and supplies the three effect IDs that
 * ConditionStackBase switches between as the stack param passes 1.01 and 2.01.
 */
using UnityEngine;

namespace Griffon.Condition
{
	public class RageStack : ConditionStackBase
	{
		public RageStack( BattleData myBattleData ) : base( myBattleData )
		{
		}

		protected override ConditionAction GetConditionType()
		{
			return ConditionAction.RAGE_STACK;
		}

		/// <summary>
		/// レベル1のエフェクトIDを取得する.
		/// </summary>
		protected override int Level1EffectID
		{
			get
			{
				return 40000281;
			}
		}

		/// <summary>
		/// レベル2のエフェクトIDを取得する.
		/// </summary>
		protected override int Level2EffectID
		{
			get
			{
				return 40000282;
			}
		}

		/// <summary>
		/// レベル3のエフェクトIDを取得する.
		/// </summary>
		protected override int Level3EffectID
		{
			get
			{
				return 40000283;
			}
		}
	}
}
