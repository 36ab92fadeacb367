/*
 * Scripts the tutorial enemy as a dialogue and combat state machine, with its scene saved in
 * private parameter 1 and restored in StartImpl. Each EnemyAttack call runs one step of the
 * current scene. Scenes 0, 1, 3, 4 and 5 advance on their own after their lines. Scenes 2 and 6
 * repeat skill attacks until OnDamage moves them on to 3 and 7, and scene 7 ends in a repeating
 * wait. m_actCount is not saved, so a restored scene starts from step 0.
 */
using UnityEngine;

/// <summary>
/// チュートリアル：AI
/// 敵
/// </summary>
public class NPC_SATutorial03 : AIBase
{
    bool m_Speechfrag = false;
	int m_actState;
	int m_actCount;
	/// <summary>
	/// Private parameter slot 1, whereas the two allied tutorial NPCs use slot 0.
	/// </summary>
	int ActStateIndex = 1;
	/// <summary>
	/// Set with each skill attack. The next EnemyAttack call then only starts a 2.5-second wait and
	/// returns, so attacks and waits alternate.
	/// </summary>
	bool m_waitRequest = false;

    public override void Start()
    {
        base.Start();
		StartImpl();
    }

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
            //このWaitAI:2.5fは消さないでください。
            ActivateWaitAI(2.5f);
            m_waitRequest = false;
            return;
        }

        switch (m_actState)
        {
            //state 「味方を先に参戦させる
            case 0:
                ActivateWaitAI(3.0f);
                SetActState(1);
                break;

            //state 「セリフ而已 自由に
            case 1:
                if (m_actCount == 0)
                {
                    // なっ!!　おっ…お前な人様の話は
                    ActivateWaitAI(4.0f);
                    ShowSpeechBalloon(29101018);
                    m_actCount++;
                }
                else if (m_actCount == 1)
                {
                    // さっさと出てこい
                    ActivateWaitAI(4.0f);
                    ShowSpeechBalloon(29101019);
                    m_actCount++;
                }
                else if (m_actCount == 2)
                {
                    //  ナメんなっつの、食らっとけ
                    ActivateWaitAI(4.0f);
                    ShowSpeechBalloon(29101020);
                    m_actCount++;
                }
                else if (m_actCount == 3)
                {
                    //  ちっ
                    ShowSpeechBalloon(29101023);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else if (m_actCount == 4)
                {
                    //  邪魔だっつってんだろーがよ
                    ShowSpeechBalloon(29101021);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else if (m_actCount == 5)
                {
                    //  ヒャハハ、行くぜ！
                    ShowSpeechBalloon(29101022);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else
                {
                    ActivateWaitAI(1f);
                    SetActState(2);
                    m_actCount = 0;
                }
                break;

            //state スキル発動
            case 2:
                if (m_actCount == 0)
                {
                    // 攻撃
                    ShowSpeechBalloon(29101023);
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_waitRequest = true;
                    m_actCount++;
                }
                else
                {
                    // 攻撃
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_waitRequest = true;
                    m_actCount = 0;
                }
                break;

            //state ダメージ
            case 3:
                if (m_actCount == 0)
                {
                    //  てっ テメェ
                    ShowSpeechBalloon(29101024);
                    ActivateWaitAI(4.5f);
                    m_actCount++;
                }
                else if (m_actCount == 1)
                {
                    //  ボーっとしてるからだよ
                    ShowSpeechBalloon(29101025);
                    ActivateWaitAI(3.5f);
                    m_actCount++;
                }
                else if (m_actCount == 2)
                {
                    //  …なんか、オメームカつくからもーいいわ
                    ShowSpeechBalloon(29101026);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else if (m_actCount == 3)
                {
                    //  ブレイドがなんだとか、そこらへんでゴチャゴチャぬかしてやがった武器商人のカス
                    ShowSpeechBalloon(29101027);
                    ActivateWaitAI(4.0f);
                    SetActState(4);
                    m_actCount = 0;
                }
                break;

            //state 敵合流
            case 4:
                if (m_actCount == 0)
                {
                    //   お前ッ！？
                    ShowSpeechBalloon(29101028);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else
                {
                    //  よくもーー
                    ShowSpeechBalloon(29101029);
                    ActivateWaitAI(4.0f);
                    m_actCount = 0;
                    SetActState(5);
                }
                break;

            //state セリフ而已 自由に
            case 5:
                if (m_actCount == 0)
                {
                    // ！ なっ…お前な人様の話は
                    ShowSpeechBalloon(29101030);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else if (m_actCount == 1)
                {
                    // 邪魔だっつってんだろーがよ
                    ShowSpeechBalloon(29101021);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else if (m_actCount == 2)
                {
                    //  ヒャハハ、行くぜ！
                    ShowSpeechBalloon(29101022);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else
                {
                    ActivateWaitAI(1f);
                    m_actCount = 0;
                    SetActState(6);
                }
                break;

            //state スキル発動
            case 6:
                if (m_actCount == 0)
                {
                    //  攻撃
                    ActivateSkillAttackAI(AISKILL.SLOT_02);
                    ShowSpeechBalloon(29101023);
                    m_waitRequest = true;
                    m_actCount = 3;
                }
                else
                {
                    //  攻撃
                    ActivateSkillAttackAI(AISKILL.SLOT_02);
                    m_waitRequest = true;
                    m_actCount = 0;
                }
                break;

            //state 逃走 逃げる
            case 7:
                if (m_actCount == 0)
                {
                    // ッく… 逃げた
                    ShowSpeechBalloon(29101024);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else if (m_actCount == 1)
                {
                    // っく　後で覚えてやがれ!!
                    ShowSpeechBalloon(29101031);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else if (m_actCount == 2)
                {
                    // ぜってぇユルサねぇからなっ…！
                    ShowSpeechBalloon(29101032);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else if (m_actCount == 3)
                {
                    // つまんねぇ殺し合いをさせやがってよ…
                    ShowSpeechBalloon(29101033);
                    ActivateWaitAI(4.0f);
                    m_actCount++;
                }
                else
                {
                    ActivateWaitAI(3.0f);
                }
                break;
		}
    }


    protected override void EnemyStandby()
    {
		ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }

    /// <summary>
    /// Damage matters only in the two attack scenes and is ignored in every other scene. The checks
    /// run in order, and a move from 2 to 3 does not trigger the second check, so one hit advances
    /// exactly one scene. For example, a hit in scene 6 gives scene 7 at step 0.
    /// </summary>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
		if (m_actState == 2)
		{
			SetActState(3);
			m_actCount = 0;
		}
		if (m_actState == 6)
		{
			SetActState(7);
			m_actCount = 0;
		}
    }

	/// <summary>
	/// Keeps the field and the saved parameter equal.
	/// </summary>
	void SetActState(int state)
	{
		m_actState = state;
		SetPrivateParam(ActStateIndex, m_actState);

	}
}
