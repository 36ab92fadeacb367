/*
 * Scripts an allied tutorial NPC as a dialogue state machine. Each EnemyAttack call runs one step:
 * m_actState picks the scene and m_actCount the step within it, and each step shows a speech
 * balloon and/or starts a wait or a skill attack. SetActState saves the scene in private parameter
 * ActStateIndex, and StartImpl restores it. m_actCount is not saved, so a restored scene starts
 * again from step 0. The numbers sent with orderActiveAction run from 0 to 3, matching the cases
 * handled by NPC_SATutorial02, which registers this class as its leader.
 */
using UnityEngine;

/// <summary>
/// チュートリアル：AI
/// 味方団員
/// </summary>
public class NPC_SATutorial01 : AIBase
{
    bool m_Speechfrag = false;
	/// <summary>
	/// Scene index from 0 to 3, changed only through SetActState.
	/// </summary>
	int m_actState;
	/// <summary>
	/// Step within the current scene; it is reset to 0 on each scene change.
	/// </summary>
	int m_actCount;
	int ActStateIndex = 0;
	/// <summary>
	/// Set after a skill attack, so that the next call first starts a 2.5-second wait.
	/// </summary>
	bool m_waitRequest = false;

    public override void Start()
    {
        base.Start();
		StartImpl();
    }

	/// <summary>
	/// Runs from Start after base.Start and reads back the saved scene, so the object resumes in
	/// that scene.
	/// </summary>
	protected virtual void StartImpl()
	{
        //ヘイト決定関数をセット。
        ChoiceTargetFunction = IsHatePeak;

        //一番ヘイトの高いプレイヤー対象から定期的にキャラクター間の距離に応じてヘイトが加算 //0.5秒間隔で0m～3mの間で１
        AddUpdateHateForRange(0.5f, 1);

        //初期ステートは、0で
        m_actState = GetPrivateParam(ActStateIndex);
	}

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(2.5f);
            m_waitRequest = false;
        }

        switch (m_actState)
        {
            // Scene 0 takes two calls: a silent 4.5-second wait, then the first line and a move to
            // scene 1.
            case 0:
                if (m_actCount == 0)
                {
                    ActivateWaitAI(4.5f);
                    m_actCount++;
                }
                else
                {
                    // ○○○○ボタン連打させろ
                    ShowSpeechBalloon(29101034);
                    ActivateWaitAI(4.5f);
                    m_actCount = 0;
                    SetActState(1);
                }
                break;
            // Scene 1 shows four lines on steps 0 to 3. Step 0 also sends order 0, which
            // NPC_SATutorial02 turns into its state 1, the skill-attack state.
            case 1:
                if (m_actCount == 0)
                {
                    // うわっ　新兵か？
                    ShowSpeechBalloon(29101035);
                    orderActiveAction(0);
                    ActivateWaitAI(3.8f);
                    m_actCount++;
                }
                else if (m_actCount == 1)
                {
                    // 徴兵されたばかりなのか、「ブレイド」と「ブレイク」の違いも
                    // わかっていないらしいな
                    ShowSpeechBalloon(29101036);
                    ActivateWaitAI(3.8f);
                    m_actCount++;
                }
                else if (m_actCount == 2)
                {
                    // お、おまっ、まさか、しょ…食堂のっ
                    ShowSpeechBalloon(29101037);
                    ActivateWaitAI(3.8f);
                    m_actCount++;
                }
                else
                {
                    // ダメだ、味方に構ってるヒマねぇっ
                    ShowSpeechBalloon(29101038);
                    ActivateWaitAI(4.5f);
                    m_actCount = 0;
                    SetActState(2);
                }
                break;
            // Scene 2 runs nine steps: a skill attack, then a wait that sends order 1, then
            // dialogue lines with a silent 4-second wait at step 6. The last step sends order 2
            // and moves to scene 3.
            case 2:
                if (m_actCount == 0)
                {
                    // 攻撃
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_actCount++;
                    m_waitRequest = true;
                }
                else if (m_actCount == 1)
                {
                    ActivateWaitAI(4.5f);
                    m_actCount++;
                    orderActiveAction(1);
                }
                else if (m_actCount == 2)
                {
                    ActivateWaitAI(3.8f);
                    // お、しょ…食堂の、ブレイクだー！
                    ShowSpeechBalloon(29101039);
                    m_actCount++;
                }
                else if (m_actCount == 3)
                {
                    ActivateWaitAI(3.8f);
                    // ちがうわ、「ブレイド」です。
                    ShowSpeechBalloon(29101040);
                    m_actCount++;
                }
                else if (m_actCount == 4)
                {
                    ActivateWaitAI(3.8f);
                    // はぁ？どっちでもいーだろーがよー。
                    ShowSpeechBalloon(29101041);
                    m_actCount++;
                }
                else if (m_actCount == 5)
                {
                    ActivateWaitAI(3.8f);
                    // いいわけないでしょ！
                    ShowSpeechBalloon(29101042);
                    m_actCount++;
                }
                else if (m_actCount == 6)
                {
                    ActivateWaitAI(4f);
                    m_actCount++;
                }
                else if (m_actCount == 7)
                {
                    ActivateWaitAI(3.8f);
                    // じゃあ、ブレイドとかブレイクとか、んな議論はそこら辺の
                    ShowSpeechBalloon(29101043);
                    m_actCount++;
                }
                else
                {
                    ActivateWaitAI(3.8f);
                    // わかんねぇやつ連れてサクッと倒しちまおーぜ！
                    ShowSpeechBalloon(29101044);
                    SetActState(3);
                    m_actCount = 0;
                    orderActiveAction(2);
                }
                break;
            // Scene 3 is the last scene. After an attack, order 3 and five lines, every call from
            // step 6 on repeats a 3.5-second wait and changes nothing else.
            case 3:
                if (m_actCount == 0)
                {
                    // 攻撃
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_actCount++;
                    m_waitRequest = true;
                }
                else if (m_actCount == 1)
                {
                    ActivateWaitAI(3.8f);
                    // チッ…
                    ShowSpeechBalloon(29101045);
                    m_actCount++;
                    orderActiveAction(3);
                }
                else if (m_actCount == 2)
                {
                    ActivateWaitAI(3.8f);
                    // て…テメェ、さっきのクソ武器商人っ
                    ShowSpeechBalloon(29101046);
                    m_actCount++;
                }
                else if (m_actCount == 3)
                {
                    ActivateWaitAI(3.8f);
                    // ！このやろうッ
                    ShowSpeechBalloon(29101047);
                    m_actCount++;
                }
                else if (m_actCount == 4)
                {
                    ActivateWaitAI(3.8f);
                    // まって、一人じゃ危険です
                    ShowSpeechBalloon(29101048);
                    m_actCount++;
                }
                else if (m_actCount == 5)
                {
                    // もうっ　人の話を
                    ShowSpeechBalloon(29101049);
                    ActivateWaitAI(3.5f);
                    m_actCount++;
                }
				else
				{
					ActivateWaitAI(3.5f);
				}
                break;
        }
    }

    protected override void EnemyStandby()
    {
		ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }

    /// <summary>
    /// Damage causes no reaction in any scene.
    /// </summary>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
    }

	/// <summary>
	/// Writes the field and the saved private parameter together, so a restored object resumes in
	/// the same scene.
	/// </summary>
	void SetActState(int state)
	{
		m_actState = state;
		SetPrivateParam(ActStateIndex, m_actState);

	}
}
