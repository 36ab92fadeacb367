/*
 * Faint is a Stationary condition with no behaviour of its own; its constructor passes everything
 * to Stationary.
 */
#pragma warning disable 1591
using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
	public class Faint : Stationary
	{
		public Faint( ConditionActionContoller _conditionAction , BattleData myBattleData , ConditionAction _id ) : base( _conditionAction , myBattleData , _id )
		{
		}
	}
}
