using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
	/// <summary>
	/// Knockback.
	/// </summary>
	internal class KnockbackFaint : Knockback
	{
		// IDを切り替えるため変数で保持する
		ConditionAction baseConditionType;

		/// <summary>
		/// Initializes a new instance of the <see cref="Griffon.Condition.KnockbackFaint"/> class.
		/// </summary>
		/// <param name="myBattleData">My battle data.</param>
		/// <param name="baseType">Base type.</param>
		/// <param name="addType">Add type.</param>
		public KnockbackFaint( BattleData myBattleData , ConditionAction baseType , ConditionAction addType ) : base( myBattleData )
		{
			// addType is not stored; only the type the condition reports changes.
			this.baseConditionType = baseType;
		}

		/// <summary>
		/// 状態異常の種類を取得する.
		/// </summary>
		/// <returns>状態異常の種類.</returns>
		protected override ConditionAction GetConditionType()
		{
			return baseConditionType;
		}
	}
}
