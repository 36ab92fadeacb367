/*
 * A floating buff indicator that follows a battle character on screen and shows which stat
 * condition was raised and by how much. Play activates the object, picks the condition sprite,
 * writes the number, places the up arrow after the number and restarts the clip. When the clip
 * finishes, the object hides and its target is cleared. Update keeps the position locked to the
 * target and counts PlayTime. CanPlay compares PlayTime with canBeOverwriteTime to decide whether
 * an indicator that is still playing may be reused.
 */
using Solleren.Griffon.Network;
using UnityEngine;

public class UIBuffItemNumber : UIBattle3Dto2D
{
    [SerializeField] private Animation animationTarget;
    [SerializeField] private string animClipName;
    [SerializeField] private UILabel numberLabel;
    [SerializeField] private UISprite upSprite;
    [SerializeField] private UISprite fullSprite;
    [SerializeField] private UISprite hpSprite;
    [SerializeField] private UISprite physicalAtkSprite;
    [SerializeField] private UISprite physicalDefSprite;
    [SerializeField] private UISprite magicalAtkSprite;
    [SerializeField] private UISprite magicalDefSprite;
    /// <summary>
    /// The number of seconds an indicator must have been playing before CanPlay allows it to be
    /// overwritten.
    /// </summary>
    [SerializeField] private float canBeOverwriteTime;

    public float PlayTime { get; set; }
    /// <summary>
    /// Non-null only while the indicator is shown; Update does nothing while it is null.
    /// </summary>
    public BattleData Target { get; private set; }

    void Update()
    {
        if (Target == null)
        {
            return;
        }
        UpdatePosition();

        PlayTime += Time.deltaTime;
    }

    public void Play(BattleData target,BATTLE_CONDITION condition,int param)
    {
        if (target == null)
        {
            return;
        }

        gameObject.SetActive(true);
        UpdateConditionSprite(condition);
        numberLabel.text = param.ToString();
        UpdateUpSpritePosition();
        PlayTime = 0;

        // 位置再計算
        if (Target != null)
        {
            UpdatePosition();

            // 上書き再生時の初期化
            foreach (AnimationState state in animationTarget)
            {
                state.time = 0;
            }
        }

        ActiveAnimation ac = ActiveAnimation.Play(animationTarget, animClipName, AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
        if (ac != null)
        {
            // The finish callback hides the object and clears Target, after which CanPlay returns
            // true for the next buff.
            ac.onFinished = (anim) => 
            {
                gameObject.SetActive(false);
                Target = null; 
            };
        }

        // Target is assigned last, so the overwrite check above sees the previous target, not the
        // new one.
        Target = target;
    }

    private void UpdateConditionSprite(BATTLE_CONDITION condition)
    {
        // All condition sprites are hidden first, so only the one chosen below stays visible. The
        // arrow and the number are shown by default.
        fullSprite.cachedGameObject.SetActive(false);
        hpSprite.cachedGameObject.SetActive(false);
        physicalAtkSprite.cachedGameObject.SetActive(false);
        physicalDefSprite.cachedGameObject.SetActive(false);
        magicalAtkSprite.cachedGameObject.SetActive(false);
        magicalDefSprite.cachedGameObject.SetActive(false);
        upSprite.cachedGameObject.SetActive(true);
        numberLabel.cachedGameObject.SetActive(true);

        switch (condition)
        {
            // FULL shows only its own sprite and hides the arrow and the number. A condition with
            // no case leaves every condition sprite hidden.
            case BATTLE_CONDITION.FULL:
                fullSprite.cachedGameObject.SetActive(true);
                upSprite.cachedGameObject.SetActive(false);
                numberLabel.cachedGameObject.SetActive(false);
                break;
            case BATTLE_CONDITION.HP:
                hpSprite.cachedGameObject.SetActive(true);
                break;
            case BATTLE_CONDITION.PHYSICS_ATTACK:
                physicalAtkSprite.cachedGameObject.SetActive(true);
                break;
            case BATTLE_CONDITION.PHYSICS_DEFENCE:
                physicalDefSprite.cachedGameObject.SetActive(true);
                break;
            case BATTLE_CONDITION.MAGICAL_ATTACK:
                magicalAtkSprite.cachedGameObject.SetActive(true);
                break;
            case BATTLE_CONDITION.MAGICAL_DEFENCE:
                magicalDefSprite.cachedGameObject.SetActive(true);
                break;
        }
    }

    private void UpdateUpSpritePosition()
    {
        var pos = upSprite.cachedTransform.localPosition;
        // The arrow's x is the label's scaled width, so the arrow sits right after the number. For
        // example, a relative width of 3 at scale 20 places it at x = 60.
        pos.x = numberLabel.relativeSize.x * numberLabel.cachedTransform.localScale.x;
        upSprite.cachedTransform.localPosition = pos;
    }

    /// <summary>
    /// 再生できるかチェック
    /// </summary>
    /// <returns></returns>
    public bool CanPlay()
    {
        // 再生中かつ上書き再生が設定時間を経過しているかどうかをみる
        if (gameObject.IsActiveInHierarchy() && PlayTime < canBeOverwriteTime)
        {
            return false;
        }

        return true;
    }

    void UpdatePosition()
    {
        if (Target == null)
        {
            return;
        }
        Vector3 targetWorldPos = Target.CachedTransform.position;
        // Lifting by UIHeight places the indicator above the character. The world point is then
        // converted to UI space, and the inspector offsets and depth are applied in local space.
        targetWorldPos.y += Target.UIHeight;

        CachedTransform.position = BtlUIMain.ConvertPosition3Dto2D(targetWorldPos, depth);

        Vector3 localPos = CachedTransform.localPosition;
        localPos.x += uiOffsetX;
        localPos.y += uiOffsetY;
        localPos.z = depth;
        CachedTransform.localPosition = localPos;
    }
}
