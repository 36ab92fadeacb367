using UnityEngine;

namespace Griffon.Condition
{
	/// <summary>
	/// ConditionEffectのスタック対応.
	/// </summary>
	public abstract class ConditionStackBase : ConditionBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Griffon.Condition.ConditionStackBase"/> class.
		/// </summary>
		/// <param name="myBattleData">My battle data.</param>
		public ConditionStackBase( BattleData myBattleData ) : base( myBattleData )
		{
		}

		/// <summary>
		/// 効果適用時.
		/// </summary>
		public override bool Activate( float time , BattleData fromBattleData , Vector3? damagePosition , float param )
		{
			// The loop effect id is chosen before the base activation, so the first effect already
			// matches the stack level.
			UpdateLoopEffect( param );

			return base.Activate(time, fromBattleData, damagePosition, param);
		}

		public override void UpdateParam(float param)
		{
			base.UpdateParam( param );

			UpdateLoopEffect( param );

			// Recreates the loop effect so that a change of level shows up at once.
			CreateLoopEx();
		}

		void UpdateLoopEffect(float param) {
			// The 0.01 margin absorbs float error around whole stack counts. For example, 1.005 is
			// level 1, 2.0 is level 2 and 2.5 is level 3.
			if( param <= 1.01f ) {
				m_loopFxID = Level1EffectID;
			}
			else if( param <= 2.01f ) {
				m_loopFxID = Level2EffectID;
			}
			else {
				m_loopFxID = Level3EffectID;
			}
		}

		/// <summary>
		/// レベル1のエフェクトIDを取得する.
		/// </summary>
		protected abstract int Level1EffectID { get; }

		/// <summary>
		/// レベル2のエフェクトIDを取得する.
		/// </summary>
		protected abstract int Level2EffectID { get; }

		/// <summary>
		/// レベル3のエフェクトIDを取得する.
		/// </summary>
		protected abstract int Level3EffectID { get; }
	}
}
