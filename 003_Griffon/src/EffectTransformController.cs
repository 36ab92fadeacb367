/*
 * Keeps an effect positioned on a target GameObject and matches its visibility to the target's.
 * AttachTarget starts a coroutine that reads the target's BattleData, picks an offset (root, half
 * height, full height or a named bone), optionally scales by FxScale, then places the effect and
 * sets its renderers. Each Update then follows position and rotation as configured and switches
 * renderers when visibility changes. Pool state is delegated to the linked EffectController. Once
 * the target disappears, the effect goes dormant if pooled and is destroyed otherwise.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Linq;

[AddComponentMenu("Griffon/EffectTransformController")]
public class EffectTransformController : MonoBehaviour, IEffectCasheObject
{
    public enum PositionType
    {
        Root,
        Center,
        OverHead,
        Bone,
    }

    /// <summary>
    /// Linked both ways with EffectController.myTransformCtrl by the creator or by Clone; the pool
    /// properties below read false or 0 while it is unset.
    /// </summary>
    public EffectController myEffectCtrl { get; set; }
    private TargetInfo effectTarget = new TargetInfo();
    /// <summary>
    /// On/off state last applied to the renderers; UpdateTransform compares against it so the
    /// renderers are changed only when visibility changes.
    /// </summary>
    private bool isRender = true;

    public PositionType positionType;
    public bool inheritsPosition = false;
    public bool inheritsRotation = false;
    public bool enableScale = false;

    /// <summary>
    /// Optional extra visibility test, used only when the target character itself counts as
    /// visible; cleared on dormancy.
    /// </summary>
    public Func<bool> IsVisibleObject { private get; set; }

    // プール管理用情報
    public int SearchID { get; set; }

    [SerializeField]
    string targetBoneName;

    /// <summary>
    /// Offset added in world axes to the anchor's position; it does not rotate with the target.
    /// </summary>
    Vector3 localPosition;

    Coroutine attachCoroutine;

    public Transform CachedTransform { get; private set; }
    public bool IsDormancy
    {
        get
        {
            if (myEffectCtrl == null)
            {
                return false;
            }
            return myEffectCtrl.IsDormancy;
        }
    }
    public UInt64 DormancyTime
    {
        get
        {
            if (myEffectCtrl == null)
            {
                return 0;
            }
            return myEffectCtrl.DormancyTime;
        }
    }

    public void RequestDelete()
    {
        if (myEffectCtrl != null)
        {
            myEffectCtrl.RequestDelete();
        }
    }

    public bool IsCashe
    {
        private get
        {
            if (myEffectCtrl == null)
            {
                return false;
            }
            return myEffectCtrl.IsCashe;
        }
        set
        {
            if (myEffectCtrl != null)
            {
                myEffectCtrl.IsCashe = value;
            }
        }
    }

    /// <summary>
    /// Holds the followed object and its anchor transform. For bone placement, transform is a bone
    /// while gameObject stays the character, so IsValid needs both.
    /// </summary>
    private class TargetInfo : ICloneable
    {
        public GameObject gameObject { get; set; }
        public Transform transform { get; set; }

        /// <summary>
        /// TargetInfoは有効か
        /// </summary>
        public bool IsValid { get { return transform != null && gameObject != null; } }

        /// <summary>
        /// Copies references only, so both copies point at the same target.
        /// </summary>
        public object Clone()
        {
            return new TargetInfo()
            {
                gameObject = this.gameObject,
                transform = this.transform,
            };
        }
    }

    #region GameObject/MonoBehaviour Callbacks
    void Awake()
    {
        CachedTransform = transform;
    }

    void OnEnable()
    {
        // Re-enabling snaps the effect to its target before the next Update.
        UpdateTransform();
    }
    #endregion

    // public

    /// <summary>
    /// エフェクト再生 -> エフェクトであるオブジェクトにTarget情報などをセット
    /// </summary>
    /// <param name="target"></param>
    public void AttachTarget(GameObject target)
    {
        // Only one attach runs at a time; attaching again cancels a bone wait left over from an
        // earlier call.
        if (attachCoroutine != null)
        {
            StopCoroutine(attachCoroutine);
        }
        attachCoroutine = StartCoroutine(_AttachTarget(target));
    }

    IEnumerator _AttachTarget(GameObject target)
    {
        if (effectTarget == null || target == null)
        {
            yield break;
        }
        effectTarget.gameObject = target;
        effectTarget.transform = target.transform;
        // BattleData supplies Height and FxScale; without it the target is stored but no offset or
        // scale is applied.
        var bd = effectTarget.gameObject.GetComponent<BattleData>();
        if (bd == null)
        {
            Logger.Error("EffectTransformController : target object do not have BattleData. : " + effectTarget.gameObject.name);
            yield break;
        }

        isRender = Griffon.Utility.IsVisibleCharachter(effectTarget.gameObject);
        switch (positionType)
        {
            case PositionType.Root:
                localPosition = Vector3.zero;
                break;

            case PositionType.Center:
                // Example: Height 2 gives an offset of (0, 1, 0), and OverHead would give (0, 2,
                // 0).
                localPosition.Set(0f, bd.Height * 0.5f, 0f);
                break;

            case PositionType.OverHead:
                localPosition.Set(0f, bd.Height, 0f);
                break;

            case PositionType.Bone:
                // Bones are searched only once the character is visible, checked again every half
                // second; the coroutine ends quietly if the target is destroyed meanwhile.
                while (!isRender)
                {
                    yield return new WaitForSeconds(0.5f);
                    if (effectTarget.IsValid == false)
                    {
                        yield break;
                    }
                    isRender = Griffon.Utility.IsVisibleCharachter(effectTarget.gameObject);
                }
                var smr = target.GetComponentInChildren<SkinnedMeshRenderer>();
                if (smr != null)
                {
                    // Matches by prefix, so the first bone whose name starts with targetBoneName
                    // wins.
                    var bone = smr.bones.FirstOrDefault(arg => arg.name.StartsWith(targetBoneName));
                    if (bone != null)
                    {
                        effectTarget.transform = bone;
                        localPosition = Vector3.zero;
                        break;
                    }
                    else
                    {
                        Logger.Error("EffectTransformController Error : Bone not found (" + targetBoneName + ")");
                    }
                }
                else
                {
                    Logger.Error("EffectTransformController Error : SkinnedMeshRenderer not found");
                }
                // Reached only when no bone was found; the effect then anchors to the target's
                // root.
                localPosition = Vector3.zero;
                break;
        }

        if (enableScale)
        {
            CachedTransform.localScale = Vector3.one * bd.FxScale;
        }

        UpdatePosition();
        UpdateRenderer();
    }

    /// <summary>
    /// プール上限に達したので再利用前の処理を行う
    /// </summary>
    /// <param name="target"></param>
    /// <param name="isLoop"></param>
    public void RecycleAttachTarget(GameObject target, bool isLoop)
    {
        // Resets the EffectController before attaching again, so myEffectCtrl must be set.
        myEffectCtrl.RecycleInitialize(isLoop);
        AttachTarget(target);
    }

    /// <summary>
    /// エフェクトを休眠状態にする(プールされていればプール状態)
    /// </summary>
    public void OnDormancy()
    {
        // Pooled instances go dormant once and stay in their pool; instances outside a pool are
        // destroyed.
        if (IsCashe)
        {
            if (IsDormancy)
            {
                return;
            }
            isRender = false;
            IsVisibleObject = null;

            myEffectCtrl.OnDormancy();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public bool IsEqualsTarget(GameObject target)
    {
        if (effectTarget.IsValid == false)
        {
            return false;
        }
        return effectTarget.gameObject.Equals(target);
    }

    public IEffectCasheObject Clone()
    {
        // Instantiate copies the GameObject with its components; the assignments below also carry
        // over private state such as the target and the render flag.
        EffectTransformController ctrl = (EffectTransformController)Instantiate(this);

        // 初期状態にコピー
        ctrl.positionType = this.positionType;
        ctrl.inheritsPosition = this.inheritsPosition;
        ctrl.inheritsRotation = this.inheritsRotation;
        ctrl.enableScale = this.enableScale;
        ctrl.targetBoneName = this.targetBoneName;

        // The copy shares the original's target references, so it follows the same object until it
        // is attached again.
        ctrl.effectTarget = (TargetInfo)this.effectTarget.Clone();
        ctrl.isRender = this.isRender;

        // myEffectCtrlの参照先を自分に付き合わせる
        ctrl.myEffectCtrl = ctrl.gameObject.GetComponent<EffectController>();

        if (null == ctrl.myEffectCtrl || null == this.myEffectCtrl)
        {
            Logger.Error("No EffectTransformController of the gameobject");
        }
        else
        {
            ctrl.myEffectCtrl.myTransformCtrl = ctrl;
            // The clone goes under the original's group root, so it sits with the other instances
            // of its type.
            ctrl.myEffectCtrl.transform.parent = this.myEffectCtrl.defaultParentTransform;
            ctrl.myEffectCtrl.defaultParentTransform = this.myEffectCtrl.defaultParentTransform;
        }

        ctrl.transform.localPosition = Vector3.zero;
        ctrl.transform.localRotation = Quaternion.identity;
        ctrl.transform.localScale = Vector3.one;
        ctrl.localPosition = Vector3.zero;

        ctrl.IsVisibleObject = this.IsVisibleObject;
        return ctrl;
    }

    /// <summary>
    /// 位置などの座標を更新
    /// </summary>
    void UpdateTransform()
    {
        if (effectTarget.IsValid == false)
        {
            return;
        }
        if (inheritsPosition)
        {
            UpdatePosition();
        }
        if (inheritsRotation)
        {
            CachedTransform.rotation = effectTarget.transform.rotation;
        }

        // Visible only if the character is visible and, when IsVisibleObject is set, that test
        // also returns true.
        bool hoge = Griffon.Utility.IsVisibleCharachter(effectTarget.gameObject);
        if (IsVisibleObject != null && hoge)
        {
            hoge = IsVisibleObject.Invoke();
        }
        if (isRender != hoge)
        {
            isRender = hoge;
            UpdateRenderer();
        }

    }

    /// <summary>
    /// 位置の情報のみ更新
    /// </summary>
    void UpdatePosition()
    {
        // Uses the anchor's world position, so the effect follows the target without being
        // parented to it.
        CachedTransform.position = (effectTarget.transform.position + localPosition);
    }

    /// <summary>
    /// レンダラの情報更新
    /// </summary>
    void UpdateRenderer()
    {
        Renderer[] renderers = (Renderer[])gameObject.GetComponentsInChildren<Renderer>();
        foreach (Renderer rdr in renderers)
        {
            rdr.enabled = isRender;
        }
        return;
    }

    #region MonoBehaviourMethods
    public void Update()
    {
        // Runs every frame while the target is gone; for pooled instances OnDormancy returns early
        // after the first time.
        if (effectTarget.IsValid == false)
        {
            // ダウンしている間に破棄されて居た時の為
            OnDormancy();
            return;
        }

        // 位置の更新
        UpdateTransform();
    }
    #endregion
}
