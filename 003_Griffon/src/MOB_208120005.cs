/*
 * Controls an enemy that alternates between attacking and a follow-up turn. After each counted
 * attack, the next call spends its turn on a random wait, an arc move or a close slot 3 strike.
 * Once counted actions exceed m_attackPoitnt it switches to phase 1, flies and waits, then lands
 * with slot 6 and returns to phase 0. The phase is kept in private param 0. m_counterFrag lets
 * OnTargetActionStart answer a target's skill with a slot 3 counter at most once between attacks,
 * and a hit below half health lowers the threshold and sends order 0 through orderActiveAction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MOB_208120005 : AIBase
{

	    private const int ActStateIndex = 0;

	    private bool m_waitRequest;

        private int m_actionCount;

        private int m_actState;

        /// <summary>
        /// False only right after a phase 0 attack; while false, the target starting a skill within
        /// 4.5 units triggers a counter.
        /// </summary>
        private bool m_counterFrag;

        /// <summary>
        /// Starts at 8 and drops to 4 in OnDamage. The phase switch needs m_actionCount to exceed
        /// it, so it takes nine counted actions at first and five after the drop.
        /// </summary>
        private int m_attackPoitnt = 8;

        public override void Start()
        {
            base.Start();
            base.ChoiceTargetFunction = IsHatePeak;
            AddUpdateHateForRange(0.5f, 1);
            m_actState = GetPrivateParam(0);
        }

        protected override void EnemyAttack()
        {
            // One roll in 0 to 99 serves both the follow-up branch and the phase 0 choices.
            int roll = UnityEngine.Random.Range(0, 100);
            if (m_waitRequest)
            {
                // Rolls 0 to 49 wait, 50 to 64 build an arc move from the target's current
                // position, and 65 to 99 strike with slot 3 inside 4 units or else wait.
                if (roll < 50)
                {
                    if (m_actState == 0)
                    {
                        ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2f));
                    }
                    else
                    {
                        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
                    }
                }
                else if (roll < 65)
                {
                    Vector3 position = TargetObject.CachedTransform.position;
                    AIArcMove active = new AIArcMove(position, 3.5f, false);
                    SetActiveAction(active);
                }
                else if ((double)TargetDistance < 4.0)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_03);
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2f));
                }
                // Counters stay blocked until the next phase 0 attack clears this flag.
                m_counterFrag = true;
                m_waitRequest = false;
                return;
            }

            // The switch below still runs in phase 1 in this same call and issues its own 4.5
            // second wait after this 1 second one.
            if (m_actionCount > m_attackPoitnt)
            {
                SetActState(1);
                m_actionCount = 0;
                ActivateWaitAI(1f);
                SwitchMoveMode(MOVEMODE.FLY);
            }
            switch (m_actState)
            {
                case 0:
                    if ((double)TargetDistance < 3.5)
                    {
                        if (roll < 45)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                        }
                        else
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_02);
                        }
                        m_actionCount++;
                        m_waitRequest = true;
                        m_counterFrag = false;
                    }
                    else if ((double)TargetDistance < 8.5)
                    {
                        if (roll < 65)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_05);
                        }
                        else
                        {
                            ActivateApproachAI(UnityEngine.Random.Range(0.5f, 0.6f));
                        }
                        m_actionCount++;
                        m_waitRequest = true;
                        m_counterFrag = false;
                    }
                    else
                    {
                        ActivateApproachAI(UnityEngine.Random.Range(0.5f, 0.6f));
                    }
                    break;
                case 1:
                    // Phase 1 waits one call, then switches to idle move mode, uses slot 6 and
                    // goes back to phase 0 with counters blocked.
                    if (m_actionCount < 1)
                    {
                        ActivateWaitAI(4.5f);
                        m_actionCount++;
                        break;
                    }
                    SwitchMoveMode(MOVEMODE.IDLE);
                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                    m_counterFrag = true;
                    m_actionCount = 0;
                    SetActState(0);
                    break;
            }
        }

        protected override void OnTargetActionStart(GriffonData.SKILL_ACTION_DATA skill)
        {
            if (IsConfrontTarget())
            {
                Logger.Debug("**********Confront**********");
            }
            else
            {
                Logger.Debug("**********Unconfront**********");
            }
            // Only the flag and the distance decide the counter; the confront check above is only
            // logged.
            if (!m_counterFrag && (double)TargetDistance < 4.5)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                m_counterFrag = true;
            }
        }

        private void SetActState(int state)
        {
            m_actState = state;
            SetPrivateParam(0, m_actState);
        }

        protected override void OnSensedObject(List<BattleData> sensedObjects)
        {
            // Only the first stationary sensed object is attacked with slot 1 and given 100 hate.
            foreach (BattleData sensedObject in sensedObjects)
            {
                if (sensedObject.ConditionCtrl.IsStationary())
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    AddHate(sensedObject.ObjectID, 100);
                    break;
                }
            }
        }

        protected override void EnemyStandby()
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.2f, 1.8f));
        }

        protected override void OnDamage(uint attackerUID, uint damage)
        {
            // Applies on every hit under 50, so order 0 is sent again with each such hit. Hate
            // grows by 1 per hit whatever the damage.
            if (GetHpRateForAddDamage(damage) < 50)
            {
                m_attackPoitnt = 4;
                if (orderActiveAction != null)
                {
                    orderActiveAction(0);
                }
            }
            AddHate(attackerUID, 1);
        }

}
