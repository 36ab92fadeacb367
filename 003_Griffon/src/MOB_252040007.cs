/*
 * Self-destructs once the target is within 20. EnemyAttack casts slot 1, sets destructFrag and
 * hides the DamageCollision child, and the next OnActiveActionEnd calls OnBombing once. Until then
 * OnActiveActionEnd defers to the base class.
 */
using UnityEngine;

public class MOB_252040007 : AIBase
{
    // 爆破したかを判断するフラグ
    private bool destructFrag = false;

    /// <summary>
    /// Keeps OnBombing to one call even if OnActiveActionEnd runs again after the blast.
    /// </summary>
    private bool isBombingDone = false;

    // Use this for initialization
    public override void Start()
    {
        base.Start();

        SetCantHateTarget(true);
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 1);
    }

    protected override void OnActiveActionEnd()
    {
        if (destructFrag)
        {
            if (!isBombingDone)
            {
                OnBombing(battleData.ObjectID);
                isBombingDone = true;
            }
        }
        else
        {
            base.OnActiveActionEnd();
        }
    }

    protected override void EnemyAttack()
    {
        if (TargetDistance < 20f)
        {
            SetBombing();
        }
    }

    private void SetBombing()
    {
        ActivateSkillAttackAI(AISKILL.SLOT_01);
        destructFrag = true;
        // Deactivates a child named DamageCollision only if it exists.
        Transform tf = transform.Find("DamageCollision");
        if (tf != null)
        {
            tf.gameObject.SetActive(false);
        }
    }

    protected override void EnemyStandby()
    {
        // 何もしないように
        ActivateWaitAI(Random.Range(0.8f, 1f));
    }
}
