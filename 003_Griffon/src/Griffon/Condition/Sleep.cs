/*
 * Sleep is a Stationary condition for SLEEP that also restarts the unit's action after base
 * deactivation.
 */
#pragma warning disable 1591
using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
	public class Sleep : Stationary
	{
		public Sleep( ConditionActionContoller _conditionAction , BattleData myBattleData ) : base( _conditionAction , myBattleData , ConditionAction.SLEEP )
		{
		}

        public override void Deactivate()
        {
            // ベースのディアクティベート処理
            base.Deactivate();

            // アクションを戻す
            battleData.ActionCtrl.RestartAction();
        }
	}
}
