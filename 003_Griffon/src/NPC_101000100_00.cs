/*
 * Switches an NPC between a taunt mode aimed at its own player and an attack mode aimed at the
 * nearest mob. Every frame, Update searches for mobs with UpdateSearchEnemy and flips the mode
 * when the result disagrees with it. It then swaps ChoiceTargetFunction and calls
 * OnActiveActionEnd at once, so the new mode's action starts without waiting for the current
 * action to end. OnActiveActionEnd chooses the action for the current mode from the target
 * distance.
 */
using UnityEngine;

using GriffonData;

/// <summary>
/// NPCの挑発モードと攻撃モードを切り替えるAI。
/// </summary>
public class NPC_101000100_00 : AIBase
{
	public NPC_101000100_00 ()
	{
	}
	
	/// <summary>
	/// False means taunt mode and true means attack mode; Update is the only place it changes.
	/// </summary>
	bool m_isAttackMode = false;

    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsSelfPlayer;
    }
	
    protected override void Update()
    {
        base.Update();
		
        UpdateSearchEnemy(ObjectType.Mob, 9);

        var searchEnemy = GetSearchEnemy();
        if ((!m_isAttackMode && searchEnemy != null) ||
            (m_isAttackMode && searchEnemy == null))
        {
            // 攻撃中に敵が存在しなくなった、または挑発中に敵が検出された場合はモードを切り替える。
            m_isAttackMode = !m_isAttackMode;

            if (m_isAttackMode)
            {
                // 攻撃モードに変更、
                ChoiceTargetFunction = IsNearestMob;
            }
            else
            {
                // 挑発モードに変更、
                ChoiceTargetFunction = IsSelfPlayer;
            }

            // アクティブ解除
            OnActiveActionEnd();
        }
    }

    protected override void OnActiveActionEnd()
    {
        //　挑発モードと攻撃モードでの、戦闘を選択する。
        if (m_isAttackMode == false)
        {
        	 // Range(0, 3) on ints returns 0, 1 or 2, so the NPC approaches in one case out of
        	 // three.
        	 if (UnityEngine.Random.Range(0, 3) == 0)
        	 {
        	     if (TargetDistance > 3.0f)
        	     {
					ActivateApproachAI(2.5f, UnityEngine.Random.Range(1f, 5f));
        	     }
        	     else
        	     {
        	         // Both bounds are 0.2, so the wait is always 0.2 s.
        	         ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.2f));
        	     }
        	 }
        	 else
        	 {
        	     ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.2f));
        	 }
        }
        else
        {
            // 至近距離
            if (TargetDistance < 1.5f)
            {
                // スキル攻撃
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }

            // 一定距離以上離れたら追いかけるのを止める
            else if (TargetDistance > 10f)
            {
                ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.2f));
            }
            // 中距離　
            else if (TargetDistance > 1f)
            {
        	     ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 2f));
            }
            else
            {
                ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.3f));
            }
        }
    }
}
