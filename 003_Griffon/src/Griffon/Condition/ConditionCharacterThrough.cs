/*
 * Lets the character pass through other characters by moving it to the CharacterThrough layer
 * while the condition is active and back to its normal layer when it ends.
 */
using Game.Manager;
using UnityEngine;

namespace Griffon.Condition
{

    class ConditionCharacterThrough : ConditionBase
    {
        public ConditionCharacterThrough(BattleData myBattleData) : base(myBattleData) { }

        protected override ConditionAction GetConditionType() { return ConditionAction.CHARACTER_THROUGH; }

        //アクティブ化
        public override bool Activate(float time, BattleData fromBattleData, Vector3? damagePosition, float param)
        {
            if (!base.Activate(time, fromBattleData, damagePosition, param))
            {
                return false;
            }
            SetCollisionEnable(false);
            return true;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            SetCollisionEnable(true);
        }

        public void SetCollisionEnable(bool isOn)
        {
            if (isOn)
            {
                // The old layer is not saved; CharaManager sets the mob or player layer again, and
                // in both directions only the root object's layer changes.
                if (battleData.IsMob)
                { 
                    CharaManager.GetInstance().SetMobLayer(battleData);
                }
                else
                {
                    CharaManager.GetInstance().SetPlayerLayer(battleData);
                }
            }
            else
            {
                gameObject.layer = LayerMask.NameToLayer("CharacterThrough");
            }
        }
    }
}
