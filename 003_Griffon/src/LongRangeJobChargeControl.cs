/*
 * Drives a charge-shot job. Holding the normal button raises a charge level over time, and
 * releasing it fires the skill for that level. A newly pressed skill button fires its skill
 * directly.
 */
using UnityEngine;
using GriffonData;
using Game.UserInput;
using Griffon;
using Game.Manager;

public class LongRangeJobChargeControl : JobControlBase
{
    float m_chargeTime;

    public LongRangeJobChargeControl()
        : base()
    {
    }

    public override void OnUpdate( GameObject gameObject )
    {
        UpdatePressedSkillAttackCancel();
        if ( m_stateCtrl.ChargeLevel != 0 &&  m_stateCtrl.GetActiveState() != Griffon.ObjectState.OBJECT_STATE.SP_ATK &&
             ( GetPressButton() & ACTION_BUTTON.NORMAL ) == 0 )
        {
            // Charge levels 1 to 3 map to skill slots 0 to 2. The level and the timer are reset
            // only here, after firing.
            BattleSkillParam skill = battleData.GetSkill( 0 + (m_stateCtrl.ChargeLevel - 1) );
            m_stateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.SP_ATK, new Griffon.ObjectState.SkillExtend( skill.GetSkillData() ));
            m_stateCtrl.ChargeLevel = 0;
            m_chargeTime = 0f;
        }
        else if ( (int)GetPressButton() != 0 )
        {
            if ( ( GetPushButton() & ACTION_BUTTON.SKILL_MASK ) != 0 ) //スキル限定
            {
                FireSkill();
                SaveInput();
                // Returning here skips base.OnUpdate, so the move timer and the acceleration do
                // not advance on a frame that fires a skill.
                return;
            }
            else if ( ( GetPressButton() & ACTION_BUTTON.NORMAL ) != 0 )
            {
                UpdateChargeLevel();
                m_stateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.CHG_ATK);
            }
        }
        else
        {
            m_stateCtrl.RequestNormalAction();
        }

        SaveInput();
        base.OnUpdate( gameObject );
    }

    private void UpdateChargeLevel()
    {
        m_chargeTime += Time.deltaTime;
        // Levels follow the total hold time: under 2 s gives 1, under 4 s gives 2, and 4 s or more
        // gives 3. For example, 2.5 s gives level 2.
        if ( m_chargeTime < 2f )
        {
            m_stateCtrl.ChargeLevel = 1;
        }
        else if ( m_chargeTime < 4f )
        {
            m_stateCtrl.ChargeLevel = 2;
        }
        else
        {
            m_stateCtrl.ChargeLevel = 3;
        }
    }
}
