/*
 * Extends MOB_Troll with an attack routine that, after most attacks and approaches, spends the
 * next call facing the target and waiting 3.5 to 4.5 seconds. Before choosing, it lines up with
 * the target on the z axis when they are 3.5 or more apart. While CheckIfWeCanThrow holds and
 * health is at least 80%, it runs a three-state throw pattern; otherwise it alternates between a
 * close-combat state 0 and a roll-or-approach state 1. Both patterns share m_actState, which is
 * saved to private param 1 and restored in Start. CheckHandicap and the front and rear hand checks
 * steer which slot is used.
 */
using System;
using UnityEngine;

class MOB_208410000 : MOB_Troll
{

	    /// <summary>
	    /// The phase is stored in private param slot 1, matching the read in Start and SetActState.
	    /// </summary>
	    private const int ActStateIndex = 1;

        private int m_actState;

        /// <summary>
        /// Null means no length has been drawn for the current visit to state 0; it is drawn on
        /// entry and cleared on leaving.
        /// </summary>
        private int? m_status1_count;

        private int? m_status2_count;

        private int m_status1_index;

        private int m_status2_index;
		
		public override void Start(){
			base.Start();
			base.ChoiceTargetFunction = IsHatePeak;
            AddUpdateHateForRange(1f, 1);
            m_actState = GetPrivateParam(1);
		}

		protected override void EnemyAttack()
        {
            if (m_waitRequest)
            {
                FaceEnemy();
                ActivateWaitAI(UnityEngine.Random.Range(3.5f, 4.5f));
                m_waitRequest = false;
                return;
            }
            // The alignment move requests no wait, so the next call checks the z gap again
            // straight away.
            if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) >= 3.5f)
            {
                ActivateAlignAxisZAI(UnityEngine.Random.Range(0.5f, 0.6f));
                return;
            }
            // Health as a fraction, so 0.8 means 80% of maximum HP; below that the throw pattern
            // is skipped.
            float hpRate = (float)battleData.NowHp / (float)battleData.MaxHp;
            if (CheckIfWeCanThrow() && hpRate >= 0.8f)
            {
                // The clamp only changes the field for this call; the value reaches the param only
                // when SetActState runs.
                m_actState = Mathf.Clamp(m_actState, 0, 2);
                switch (m_actState)
                {
                    case 0:
                        // State 0 is a single wait on entering the throw pattern; after it the
                        // pattern alternates between states 1 and 2.
                        ActivateWaitAI(UnityEngine.Random.Range(3.5f, 4.5f));
                        SetActState(1);
                        break;
                    case 1:
                        // Within 3 units slot 4 is used without a wait request. Between 3 and 15
                        // units, when Probability(75) fails, the hand checks pick slot 2, 7 or 8,
                        // and pick none if every check fails. Beyond 15 units no action is issued
                        // here, but the state still moves to 2.
                        if ((float)TargetDistance <= 3f)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                        }
                        else if ((float)TargetDistance <= 15f)
                        {
                            if (Probability(75))
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_04);
                            }
                            else if (CheckHandicap() == false)
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_02);
                            }
                            else if (CheckFrontLeftHands())
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_07);
                            }
                            else if (CheckFrontRightHands())
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_08);
                            }
                            m_waitRequest = true;
                        }
                        SetActState(2);
                        break;
                    case 2:
                        // Mirrors state 1 with the choices swapped: the hand-check slots when
                        // Probability(75) holds and slot 4 otherwise, then back to state 1.
                        if ((float)TargetDistance <= 15f)
                        {
                            if (Probability(75))
                            {
                                if (CheckHandicap() == false)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_02);
                                }
                                else if (CheckFrontLeftHands())
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_07);
                                }
                                else if (CheckFrontRightHands())
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_08);
                                }
                            }
                            else
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_04);
                            }
                            m_waitRequest = true;
                        }
                        SetActState(1);
                        break;
                }
                return;
            }
            // A throw-pattern state of 2 is read as 1 here.
            m_actState = Mathf.Clamp(m_actState, 0, 1);
            switch (m_actState)
            {
                case 0:
                    {
                        if (!m_status1_count.HasValue)
                        {
                            // The integer overload excludes the upper bound, so this always draws
                            // 1 and state 0 lasts a single call before handing over to state 1.
                            m_status1_count = UnityEngine.Random.Range(1, 2);
                        }
                        m_status1_index++;
                        // Within 8 units the slot depends on which hands the checks report. Each
                        // roll in 0 to 99 splits as 0 to 25 (26%), 26 to 35 (10%) and 36 to 99
                        // (64%).
                        if ((float)TargetDistance <= 8f)
                        {
                            if (CheckHandicap() == false)
                            {
                                int roll = UnityEngine.Random.Range(0, 100);
                                if ((float)roll <= 25f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                                }
                                else if ((float)roll <= 35f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                                }
                                else
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                                }
                            }
                            else if (CheckRearRightHand() && CheckRearLeftHand())
                            {
                                int roll = UnityEngine.Random.Range(0, 100);
                                if ((float)roll <= 25f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                                }
                                else if ((float)roll <= 35f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                                }
                                else
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                                }
                            }
                            else if (CheckRearRightHand() && CheckRearLeftHand() == false && CheckFrontRightHands() && CheckFrontLeftHands())
                            {
                                int roll = UnityEngine.Random.Range(0, 100);
                                if ((float)roll <= 25f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                                }
                                else if ((float)roll <= 35f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                                }
                                else
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_08);
                                }
                            }
                            else if (CheckRearLeftHand() && CheckRearRightHand() == false && CheckFrontRightHands() && CheckFrontLeftHands())
                            {
                                int roll = UnityEngine.Random.Range(0, 100);
                                if ((float)roll <= 25f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_07);
                                }
                                else if ((float)roll <= 35f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                                }
                                else
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                                }
                            }
                            else if (Probability(65))
                            {
                                // When none of the hand combinations above match, Probability(65)
                                // picks slot 5 over slot 6.
                                ActivateSkillAttackAI(AISKILL.SLOT_05);
                            }
                            else
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_06);
                            }
                            m_waitRequest = true;
                        }
                        else if ((float)TargetDistance <= 12f)
                        {
                            // Between 8 and 12 units with CheckHandicap false, rolls 0 to 10 pick
                            // slot 1, 11 to 35 slot 2, 36 to 55 slot 6 and 56 to 99 slot 5.
                            if (CheckHandicap() == false)
                            {
                                int roll = UnityEngine.Random.Range(0, 100);
                                if ((float)roll <= 10f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                                }
                                else if ((float)roll <= 35f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_02);
                                }
                                else if ((float)roll <= 55f)
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                                }
                                else
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                                }
                            }
                            else if (CheckRearRightHand() && CheckRearLeftHand() && CheckFrontRightHands() == false && CheckFrontLeftHands() == false)
                            {
                                // With both rear checks true and both front checks false,
                                // Probability(45) picks slot 4, else slot 6.
                                if (Probability(45))
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_04);
                                }
                                else
                                {
                                    ActivateSkillAttackAI(AISKILL.SLOT_06);
                                }
                            }
                            else if (Probability(75))
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_06);
                            }
                            else
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_05);
                            }
                            m_waitRequest = true;
                        }
                        else
                        {
                            // Beyond 12 units the enemy approaches, and the wait request still
                            // follows.
                            ActivateApproachAI(3f, UnityEngine.Random.Range(5f, 7f));
                            m_waitRequest = true;
                        }
                        int? status1Count = m_status1_count;
                        // With a drawn count of 1 the first call already meets it, so the state
                        // moves to 1 and the count is cleared for the next visit.
                        if (status1Count.HasValue && m_status1_index >= status1Count.Value)
                        {
                            SetActState(1);
                            m_status1_index = 0;
                            m_status1_count = null;
                        }
                        break;
                    }
                case 1:
                    {
                        if (!m_status2_count.HasValue)
                        {
                            m_status2_count = UnityEngine.Random.Range(1, 2);
                        }
                        m_status2_index++;
                        // Within 12 units slot 3 is used when CheckIfWeCanRoll allows it;
                        // otherwise, and beyond 12 units, it approaches. Every path requests a
                        // wait.
                        if ((float)TargetDistance <= 12f)
                        {
                            if (CheckIfWeCanRoll())
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_03);
                            }
                            else
                            {
                                ActivateApproachAI(3f, UnityEngine.Random.Range(7f, 8f));
                            }
                        }
                        else
                        {
                            ActivateApproachAI(3f, UnityEngine.Random.Range(7f, 8f));
                        }
                        m_waitRequest = true;
                        int? status2Count = m_status2_count;
                        // As in state 0 the drawn count is 1, so the next call returns to state 0.
                        if (status2Count.HasValue && m_status2_index >= status2Count.Value)
                        {
                            SetActState(0);
                            m_status2_index = 0;
                            m_status2_count = null;
                        }
                        break;
                    }
            }
        }

		/// <summary>
		/// Writes to private param 1, the slot Start reads, so Start can restore the current state.
		/// </summary>
		private void SetActState(int state)
        {
            m_actState = state;
            SetPrivateParam(1, m_actState);
        }
}
