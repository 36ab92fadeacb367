/*
 * Shows one combined HP gauge for every enemy target attached through BtlUIMain, subscribing to
 * its events in Awake and unsubscribing in OnDestroy. Each attached target goes into a list and
 * opens the gauge with a forward animation. Every frame UpdateTarget sums the current HP of the
 * non-null targets, sets MaxValue from the running total and NextValue from the sum, calls BlinkOn
 * when the sum fell, then the base UpdateGauge runs. The gauge closes when no non-null target
 * remains and the base IsUpdate is false, or when the result starts.
 */
using System.Collections.Generic;

/// <summary>
/// 敵体力ゲージ
/// </summary>
public class BtlTargetHP : BtlHPGauge
{
    public UnityEngine.GameObject m_collectObject = null;
    public UnityEngine.Animation m_animation = null;
    public string m_animClipName;

    /// <summary>
    /// Cleared only by Close; null entries stay in the list but are skipped when summing.
    /// </summary>
    private List<BattleData> m_targetList = new List<BattleData>();

    private bool m_isOpen;

    /// <summary>
    /// The total is 1 plus the sum of MaxHp, e.g. targets with MaxHp 500 and 300 give 801.
    /// </summary>
    private float m_totalHP = 1;

    // Use this for initialization
    public override void Awake()
    {
        // Hidden until the first target opens the gauge.
        m_collectObject.SetActive(false);

        BtlUIMain mainUI = MonoInstance<BtlUIMain>.GetInstance();
        if (mainUI != null)
        {
            mainUI.notify_attach_target += this.notify_attach_target;
            mainUI.notify_result_start += this.notify_result_start;
        }

        base.Awake();
    }

    void OnDestroy()
    {
        BtlUIMain mainUI = MonoInstance<BtlUIMain>.GetInstance();
        if (mainUI != null)
        {
            mainUI.notify_attach_target -= this.notify_attach_target;
            mainUI.notify_result_start -= this.notify_result_start;
        }
    }


    public void AddTarget(BattleData battle_data)
    {
        if (battle_data == null)
        {
            return;
        }

        m_targetList.Add(battle_data);
        // Open must run before the MaxHp is added, because opening resets the total to 1 and would
        // otherwise drop the first target's MaxHp.
        Open();
        // Running total of maximum HP for the current targets; it is reset to 1 when the gauge
        // opens.
        m_totalHP += battle_data.MaxHp;
    }

    void Open()
    {
        if (m_isOpen)
        {
            return;
        }
        m_collectObject.SetActive(true);
        m_isOpen = true;
        // Each opening starts a fresh total, even while the close animation is still playing.
        m_totalHP = 1;

        var anim = ActiveAnimation.Play(m_animation, m_animClipName, AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
        if (anim != null)
        {
            anim.eventReceiver = this.gameObject;
            anim.onFinished = (ActiveAnimation anim_obj) => { };
        }

    }

    void Close()
    {
        if (!m_isOpen)
        {
            return;
        }

        // With the list empty, the next UpdateTarget sums 0.
        m_targetList.Clear();

        m_isOpen = false;

        var anim = ActiveAnimation.Play(m_animation, m_animClipName, AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
        if (anim != null)
        {
            anim.eventReceiver = this.gameObject;
            // The reset waits for the reverse animation, so the gauge stays visible while it
            // closes.
            anim.onFinished = delegate(ActiveAnimation anim_obj)
            {
                m_totalHP = 1;
                m_collectObject.SetActive(false);
            };
        }
    }


    // Update is called once per frame
    public override void Update()
    {
        UpdateTarget();

        UpdateGauge();
    }


    void UpdateTarget()
    {
        float hp = 0;

        bool isUpdate = false;

        foreach (var target in m_targetList)
        {
            if (target != null)
            {
                hp += target.NowHp;
                isUpdate = true;
            }
        }

        // Only a change in the summed HP updates the gauge; e.g. NextValue 800 and hp 650 gives
        // isDamaged true and a blink, while a rise updates without blinking.
        if (NextValue != hp)
        {
            bool isDamaged = hp < NextValue;

            // Clamped to at least 1 so the maximum is never zero.
            MaxValue = UnityEngine.Mathf.Max(m_totalHP, 1.0f);

            NextValue = hp;

            if (isDamaged)
            {
                BlinkOn();
            }
        }

        // isUpdate stays false when the list is empty or holds only nulls; Close returns at once
        // when already closed, so this repeats harmlessly every frame.
        if (!isUpdate && !this.IsUpdate)
        {
            Close();
        }
    }

    void notify_attach_target(BattleData btl_data)
    {
        AddTarget(btl_data);
    }

    void notify_result_start(string result)
    {
        // Closes regardless of which targets remain.
        Close();
    }
}
