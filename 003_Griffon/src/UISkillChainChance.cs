/*
 * An overlay that follows one battle character and shows its skill chain: a chance display for the
 * first link, then a combo counter with damage and milestone effects. Combo notifications from
 * BtlUIMain only set a request flag, and only for the matching target. Update then rebuilds the
 * display, rechecks it every frame while it is shown, and hides it once the target's combo end
 * time passes. Setting Target activates the overlay. A delete event, or a cleared or pooled
 * target, puts it back to rest with all counters reset.
 */
using UnityEngine;

/// <summary>
/// スキル成功時に討伐戦闘画面に表示するコンボ.
/// </summary>
public class UISkillChainChance : UIBattle3Dto2D
{
    /// <summary>
    /// チャンスオブジェクト.
    /// </summary>
    [SerializeField]
    private GameObject chanceObject;
    /// <summary>
    /// チャンスアニメーション.
    /// </summary>
    [SerializeField]
    private Animation chanceAnim;
    /// <summary>
    /// チャンス時に再生するアニメーション.
    /// </summary>
    [SerializeField]
    private string chanceAnimName = string.Empty;

    /// <summary>
    /// コンボオブジェクト.
    /// </summary>
    [SerializeField]
    private GameObject comboObject;
    /// <summary>
    /// コンボアニメーション.
    /// </summary>
    [SerializeField]
    private Animation comboAnim;
    /// <summary>
    /// コンボ回数に応じて再生するアニメーションの配列.
    /// Index0 : 通常 Index1 : 5か10コンボごと.
    /// </summary>
    [SerializeField]
    private string[] comboAnimNames;
    /// <summary>
    /// コンボ回数ラベル.
    /// </summary>
    [SerializeField]
    private UILabel comboCountLabel;

    /// <summary>
    /// ダメージオブジェクト.
    /// </summary>
    [SerializeField]
    private GameObject damageObject;
    /// <summary>
    /// ダメージラベル.
    /// </summary>
    [SerializeField]
    private UILabel damageLabel;
    /// <summary>
    /// ダメージアニメーション.
    /// </summary>
    [SerializeField]
    private Animation damageAnim;
    /// <summary>
    /// スプライトルートオブジェクト.
    /// </summary>
    [SerializeField]
    private GameObject spritesRoot;
    /// <summary>
    /// コンボに応じて表示する演出配列.
    /// </summary>
    [SerializeField]
    private GameObject[] effects;

    /// <summary>
    /// 表示中フラグ.
    /// </summary>
    private bool isDisp = false;
    /// <summary>
    /// 現在のコンボ数.
    /// </summary>
    private int currentCombCount = 0;
    /// <summary>
    /// アタッチ済フラグ.
    /// </summary>
    private bool isAttached = false;
    /// <summary>
    /// コンボ更新リクエストフラグ.
    /// </summary>
    private bool isRequestUpdateCombo = false;

    /// <summary>
    /// ターゲット.
    /// </summary>
    private BattleData target;
    /// <summary>
    /// The setter only activates the overlay when given a non-null value. Assigning null does not
    /// hide it; Update handles that on the next frame through isAttached.
    /// </summary>
    public BattleData Target
    {
        get { return target; }
        set
        {
            target = value;
            if (target != null)
            {
                gameObject.SetActive(true);
                spritesRoot.SetActive(true);
                // isAttached lets Update run Dormancy once after the target goes away, rather than
                // on every frame.
                isAttached = true;
            }
        }
    }

    protected override void Awake()
    {
        base.Awake();

        // All three displays start hidden, and Update turns them on only when a combo is active.
        chanceObject.SetActive(false);
        comboObject.SetActive(false);
        damageObject.SetActive(false);

        var battleUIMain = MonoInstance<BtlUIMain>.GetInstance();
        if (battleUIMain != null)
        {
            // The handlers are added here and removed in OnDestroy, so they stay hooked even while
            // this object is inactive.
            battleUIMain.NotifyCharacterActiveUIEvent += OnCharacterActiveUIEvent;
            battleUIMain.NotifyComboUpdate            += OnComboUpdate;
        }

        foreach (GameObject effect in effects)
        {
            if (effect != null)
            {
                effect.SetActive(false);
            }
        }
    }

    private void OnDestroy()
    {
        var battleUIMain = MonoInstance<BtlUIMain>.GetInstance();
        if (battleUIMain != null)
        {
            battleUIMain.NotifyCharacterActiveUIEvent -= OnCharacterActiveUIEvent;
            battleUIMain.NotifyComboUpdate            -= OnComboUpdate;
        }
        target = null;
    }

    /// <summary>
    /// ターゲットのUI効果イベント通知.
    /// </summary>
    /// <param name="ev">通知イベント.</param>
    private void OnCharacterActiveUIEvent(string ev)
    {
        // Only the "delete" event is acted on; any other event string is ignored.
        if (ev.CompareTo("delete") == 0)
        {
            Dormancy();
        }
    }

    /// <summary>
    /// 削除.
    /// </summary>
    private void Dormancy()
    {
        // Resets the request flag, the combo counter and the display flag so a later target starts
        // from a clean state. It then hides both displays and the object.
        isRequestUpdateCombo = false;
        currentCombCount = 0;
        isDisp = false;
        SwitchChanceDisplay(false);
        SwitchComboDisplay(false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// コンボUI更新通知.
    /// </summary>
    /// <param name="battle_data">BattleData.</param>
    private void OnComboUpdate(BattleData battle_data)
    {
        if (Target == null)
        {
            return;
        }
        // Notifications for other characters are ignored. Only a matching object ID raises the
        // request flag, which Update consumes.
        if (battle_data.ObjectID != Target.ObjectID)
        {
            return;
        }
        isRequestUpdateCombo = true;
    }

    void Update()
    {
        // A target that IsInPool is treated like a missing target, so a character returned to its
        // pool also sends the overlay to rest.
        if (Target == null || Target.IsInPool)
        {
            if (isAttached)
            {
                Dormancy();
                isAttached = false;
            }
            return;
        }
        UpdateCheckChance();
        UpdatePosition();
    }

    /// <summary>
    /// 演出更新チェック.
    /// </summary>
    private void UpdateCheckChance()
    {
        // 表示処理リクエスト生成
        if (isRequestUpdateCombo == true || isDisp == true)
        {
            isRequestUpdateCombo = false;
            if (Target.SkillCombEndTime < Griffon.GameTime.Now)
            {
                // 減少
                if (isDisp == true)
                {
                    SwitchChanceDisplay(false);
                    SwitchComboDisplay(false);
                    isDisp = false;
                }
                return;
            }
        }
        else
        {
            return;
        }

        // SkillComboCount includes the first skill, so one is subtracted. A count of 1 gives 0 and
        // shows the chance display; a count of 6 shows combo 5.
        int combCount = (int)Target.SkillComboCount - 1;
        isDisp = true;
        if (combCount == 0)
        {
            // The chance animation plays only when the chance object actually switches on, because
            // the callback runs only on a visibility change.
            SwitchChanceDisplay(true, (display) =>
            {
                chanceAnim.Play(chanceAnimName);
            });
            SwitchComboDisplay(false);
        }
        else
        {
            SwitchChanceDisplay(false);
            SwitchComboDisplay(true);
            // The animation, label, damage and effect are refreshed only when the combo number
            // changes, so the per-frame recheck does not replay them.
            if (currentCombCount != combCount)
            {
                // Every fifth link uses the second clip: combos 5, 10 and 15 play
                // comboAnimNames[1], and all others play comboAnimNames[0].
                bool special = (combCount % 5 == 0);
                if (special)
                {
                    comboAnim.Play(comboAnimNames[1]);
                }
                else
                {
                    comboAnim.Play(comboAnimNames[0]);
                }
                comboCountLabel.text = combCount.ToString();
                SetDamage(Target.SkillComboDamage);

                // 5回ごとに再生
                ShowEffect(combCount);
            }
        }
        // Stored after every pass, including the chance case where it becomes 0, so the next
        // change is detected against it.
        currentCombCount = combCount;
    }

    /// <summary>
    /// チャンスオブジェクトの表示切替.
    /// </summary>
    /// <param name="display">true.表示 false.非表示.</param>
    private void SwitchChanceDisplay(bool display)
    {
        SwitchChanceDisplay(display, null);
    }

    /// <summary>
    /// チャンスオブジェクトの表示切替.
    /// </summary>
    /// <param name="display">true.表示 false.非表示.</param>
    /// <param name="switchAction">表示切替後で実行するアクション.</param>
    private void SwitchChanceDisplay(bool display, System.Action<bool> switchAction)
    {
        // When the object is already in the requested state, nothing happens and the callback does
        // not run.
        if (chanceObject.IsActiveInHierarchy() != display)
        {
            chanceObject.SetActive(display);
            chanceAnim.enabled = display;

            if (switchAction != null)
            {
                switchAction(display);
            }
        }
    }

    /// <summary>
    /// コンボオブジェクトの表示切替.
    /// </summary>
    /// <param name="display">true.表示 false.非表示.</param>
    private void SwitchComboDisplay(bool display)
    {
        SwitchComboDisplay(display, null);
    }

    /// <summary>
    /// コンボオブジェクトの表示切替.
    /// </summary>
    /// <param name="display">true.表示 false.非表示.</param>
    /// <param name="switchAction">表示切替後で実行するアクション.</param>
    private void SwitchComboDisplay(bool display, System.Action<bool> switchAction)
    {
        if (comboObject.IsActiveInHierarchy() != display)
        {
            comboObject.SetActive(display);
            comboAnim.enabled = display;

            if (switchAction != null)
            {
                switchAction(display);
            }
        }
    }

    /// <summary>
    /// ダメージ設定.
    /// </summary>
    /// <param name="damage">ダメージ表記.</param>
    private void SetDamage(uint damage)
    {
        // The damage text gets a leading plus sign. Its animation is enabled, played forward, and
        // disabled after it finishes.
        damageLabel.text = "+" + damage;
        ActiveAnimation.Play(damageAnim, string.Empty, AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
    }

    /// <summary>
    /// 座標更新.
    /// </summary>
    void UpdatePosition()
    {
        if (!isDisp)
        {
            return;
        }

        Vector3 targetWorldPos = Target.CachedTransform.position;
        targetWorldPos.y += Target.UIHeight;

        Vector3 result = BtlUIMain.ConvertPosition3Dto2D(targetWorldPos, depth);
        CachedTransform.position = result;

        Vector3 localPos = CachedTransform.localPosition;
        localPos.x += uiOffsetX;
        localPos.y += uiOffsetY;
        localPos.z = depth;
        // After the offsets are applied, the position is clamped to the screen height using
        // clampOffsetY.
        localPos = BtlUIMain.ClampToScreenHeight(targetWorldPos, localPos, clampOffsetY);
        CachedTransform.localPosition = localPos;

        // The sprites are toggled only when their visibility differs from whether the converted
        // point lies inside the screen. An off-screen target therefore hides the sprites while
        // position updates continue.
        if (spritesRoot.activeSelf != BtlUIMain.IsInsideScreenFrom2d(result, 0f, 0f))
        {
            spritesRoot.SetActive(!spritesRoot.activeSelf);
        }
    }

    /// <summary>
    /// エフェクト再生.
    /// </summary>
    /// <param name="comboCount">コンボ数.</param>
    private void ShowEffect(int comboCount)
    {
        // Every effect is turned off before the selected one starts, so only one plays at a time.
        foreach (GameObject effect in effects)
        {
            if (effect != null)
            {
                effect.SetActive(false);
            }
        }

        // コンボ数を元に再生する演出を取得
        GameObject effectRoot = GetEffectRoot(comboCount);
        if (effectRoot != null)
        {
            effectRoot.SetActive(true);
            ActiveAnimation.Play(effectRoot.animation, string.Empty, AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
        }
    }

    /// <summary>
    /// コンボ数を元にコンボ表示の演出を取得.
    /// </summary>
    /// <param name="comboCount">コンボ数.</param>
    /// <returns>コンボ数を元にコンボ表示の演出を取得.</returns>
    private GameObject GetEffectRoot(int comboCount)
    {
        // Starts at the combo count, capped at the last index, and walks down to the nearest
        // non-null entry. For example, with four effects and combo 10 it starts at index 3 and
        // tries index 2 if slot 3 is empty. It returns null when no slot at or below the start is
        // filled, including when the array is empty.
        int index = Mathf.Min(comboCount, effects.Length - 1);
        for (int i = index; i >= 0; i--)
        {
            if (effects[i] != null)
            {
                return effects[i];
            }
        }
        return null;
    }
}
