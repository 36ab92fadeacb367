/*
 * Creates, pools and removes visual effects under three group objects: plain effects, drop-item
 * effects and effects that follow a target. A request first looks in a per-type cache keyed by
 * effect id for a dormant instance, or clones a busy one if the id is already known. Only
 * otherwise does it load the prefab asynchronously through ResourcesManager, attach an
 * EffectController and register the new instance. Results reach callers through callbacks or an
 * EffectLoadNotification, possibly in a later frame. Update sweeps both caches about once a second
 * and asks dormant instances that have been idle past a deadline to delete themselves.
 */
using UnityEngine;
using System.Collections;
using System;
using Game.NewResources;
using System.Collections.Generic;

public class EffectRootController : MonoBehaviour
{
    [SerializeField]
    GameObject NormalEffectObject;
    [SerializeField]
    GameObject DropItemEffectObject;
    [SerializeField]
    GameObject TransformEffectObject;

    /// <summary>
    /// Cache for plain effects, filled by CasheNormalEffectFromID; it also holds prefabs requested
    /// as transform effects that have no EffectTransformController.
    /// </summary>
    EffectCasheController<EffectController> normalEffectCashe = new EffectCasheController<EffectController>();
    [SerializeField]
    EffectCasheController<EffectTransformController> transformEffectCashe = new EffectCasheController<EffectTransformController>();

    /// <summary>
    /// UpdateList compares this with the difference between Griffon.UnixTime.Now and an instance's
    /// DormancyTime, so both values must use the same unit.
    /// </summary>
    private const long effectDeadlineTime = (30 * 1000); // エフェクトを削除する無操作時間
    const float casheUpdatePitch = 1f;
    /// <summary>
    /// Counts down by Time.smoothDeltaTime; starting at zero makes the first sweep happen on the
    /// first Update.
    /// </summary>
    float casheUpdateWaitTime = 0f;

    public EffectOwner effectOwner { get; private set; }
    readonly Vector3 DefaultCreatePosition = new Vector3(0, -100, 0);

    void Awake()
    {
        // Created in Awake so it exists before CreateAndPlayEndEffect builds an
        // EffectLoadNotification with it; it is disposed in OnDestroy.
        effectOwner = new EffectOwner();
    }

    void OnDestroy()
    {
        effectOwner.Dispose();
    }

    public static EffectRootController FindEffectRoot()
    {
        // Needs an active object tagged EffectRoot that carries this component; otherwise
        // FindWithTag returns null and GetComponent throws.
        return GameObject.FindWithTag("EffectRoot").GetComponent<EffectRootController>();
    }

    void Update()
    {
        casheUpdateWaitTime -= Time.smoothDeltaTime;
        if (casheUpdateWaitTime < 0f)
        {
            normalEffectCashe.UpdateList();
            transformEffectCashe.UpdateList();

            // Reset to the pitch rather than added to it, so sweeps run about once per second even
            // when a frame overshoots.
            casheUpdateWaitTime = casheUpdatePitch;
        }
    }

    #region いろんな方法で作る

    void InstantiateEffect(int id, Action<GameObject> OnResult)
    {
        InstantiateEffect(id, DefaultCreatePosition, OnResult);
    }

    void InstantiateEffect(int id, Vector3 pos, Action<GameObject> OnResult)
    {
        // Asynchronous: OnResult runs from the load callback, so callers must not expect the
        // object to exist when this returns. A failed load logs the id and still calls OnResult
        // with null so that waiting callers finish.
        SingletonClass<ResourcesManager>.GetInstance().LoadEffect(this, id, effectObject =>
        {
            if (effectObject == null)
            {
                Logger.Error("Effect Load Error! : " + id);
                OnResult.Invoke(null);
                return;
            }

            OnResult.Invoke(InstantiateEffect(effectObject as GameObject, pos));
        });
    }

    GameObject InstantiateEffect(GameObject prefab, Vector3 pos)
    {
        // pos is a world position here, because the new instance has no parent yet.
        GameObject obj = Instantiate(prefab, pos, Quaternion.identity) as GameObject;
        if (obj == null)
        {
            Logger.Error("Effect Load Error! : " + prefab.name);
        }
        return obj;
    }

    #endregion

    #region 毎回生成する奴らの管理

    public void DeleteAllEffect()
    {
        DeleteChildlenEffect(NormalEffectObject);
        DeleteChildlenEffect(DropItemEffectObject);
        DeleteChildlenEffect(TransformEffectObject);
    }

    void DeleteChildlenEffect(GameObject effectTypeRoot)
    {
        if (effectTypeRoot == null)
        {
            return;
        }

        Transform trans = effectTypeRoot.transform;

        int num = trans.childCount;
        // num is read once. Destroy is deferred to the end of the frame, so the children stay in
        // place while they are indexed, and DetachChildren then empties the root at once so that
        // childCount reads zero right away.
        for (int i = 0; i < num; ++i)
        {
            Transform child = trans.GetChild(i);
            if (child != null && child.gameObject != null)
            {
                Destroy(child.gameObject);
            }
        }
        trans.DetachChildren();
    }
    #endregion
    #region Effect生成(噴出しや、他基盤移動が絡まない)

    EffectController AttachEffectController(GameObject effecObject, bool loop)
    {
        // 再生終了時に破棄するものとそうでないものがある
        EffectController play = effecObject.AddComponent<EffectController>();
        play.setLoop(loop);
        return play;
    }

    void CasheNormalEffectFromID(int id, EffectController ctrl)
    {
        // Keys are the id as a decimal string, the same form that both lookups use.
        normalEffectCashe.AddCasheObject(id.ToString(), ctrl);
    }

    public void CreateEffect(int id, bool loop, EffectLoadNotification notify)
    {
        CreateEffect(id, loop, DefaultCreatePosition, notify);
    }

    public void CreateEffect(int id, bool loop, Vector3 pos, EffectLoadNotification notify)
    {
        _CreateEffectToController(id, loop, pos, ctrl =>
            {
                if (notify == null)
                {
                    return;
                }
                // A failed load is reported as a null GameObject.
                if (ctrl == null)
                {
                    notify.ResultGameObject(null);
                    return;
                }
                notify.ResultGameObject(ctrl.gameObject);
            });
    }

    public void CreateEffectToController(int id, bool loop, Vector3 pos, EffectLoadNotification notify)
    {
        _CreateEffectToController(id, loop, pos, ctrl =>
       {
           if (notify == null)
           {
               return;
           }
           notify.ResultController(ctrl);
       });
    }

    void _CreateEffectToController(int id, bool loop, Vector3 pos, Action<EffectController> OnResult)
    {
        // Finds a dormant pooled instance, or clones a busy one for an id seen before; null means
        // the id was never cached and the prefab must be loaded.
        EffectController ctrl = normalEffectCashe.GetCacheObjectOrInstantiate(id.ToString());
        if (ctrl == null)
        {
            InstantiateEffect(id, pos, effect =>
            {
                if (effect != null)
                {
                    ctrl = AttachEffectController(effect, loop);
                    AddToNormalEffect(ctrl);
                    CasheNormalEffectFromID(id, ctrl);
                }
                // Called with null when the load failed, and then nothing is parented or cached
                // for that id.
                OnResult.Invoke(ctrl);
            });
        }
        else
        {
            // A recycled instance keeps its parent, so pos becomes a local position under that
            // parent, while a fresh instance gets pos as its world position when it is created.
            ctrl.RecycleInitialize(loop);
            ctrl.gameObject.transform.localPosition = pos;
            OnResult.Invoke(ctrl);
        }
    }

    void AddToNormalEffect(EffectController effect)
    {
        // Records the group root so it can be restored later; EffectTransformController.Clone
        // reads it to parent its copies.
        effect.transform.parent = NormalEffectObject.transform;
        effect.defaultParentTransform = NormalEffectObject.transform;
    }

    public IEnumerator CreateAndPlayEndEffect(int effectID)
    {
        return CreateAndPlayEndEffect(effectID, Vector3.zero);
    }

    /// <summary>
    /// Coroutine meant for StartCoroutine: it creates a non-looping effect, waits for the
    /// asynchronous result, waits while the effect plays, then requests deletion. An id of 0 is
    /// rejected before any load starts.
    /// </summary>
    public IEnumerator CreateAndPlayEndEffect(int effectID, Vector3 position)
    {
        if (effectID == 0)
        {
            Logger.Error("EffectID is Zero");
            yield break;
        }
        bool result = false;
        EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
        EffectController effectCtrl = null;
        notify.OnResultController = (obj) =>
            {
                result = true;
                effectCtrl = obj;
            };
        CreateEffectToController(effectID, false, position, notify);

        // Polls once per frame. result turns true even when the load fails, so in that case the
        // loop ends with effectCtrl null.
        while (result == false)
        {
            yield return null;
        }

        if (effectCtrl != null)
        {
            // Turned off so the controller does not remove itself when playback ends; deletion is
            // done below with RequestDelete once isPlaying turns false.
            effectCtrl.isSelfDestruct = false;
            while (effectCtrl.isPlaying())
            {
                yield return 0;
            }
            // Checked again because the object may have been destroyed while waiting; Unity's null
            // comparison reports destroyed objects as null.
            if (effectCtrl != null)
            {
                effectCtrl.RequestDelete();
            }
        }
    }
    #endregion
    #region Drop Item Effect
    /// <summary>
    /// Drop-item effects skip the caches, so every call loads and instantiates a new instance.
    /// notify is used in both outcomes without a null check, so callers must pass one.
    /// </summary>
    public void CreateDropItemEffect(int id, bool loop, EffectLoadNotification notify)
    {
        InstantiateEffect(id, effect =>
        {
            if (effect == null)
            {
                notify.ResultController(null);
                Logger.Error("Drop item effect load error : " + id);
                return;
            }
            EffectController ctrl = AttachEffectController(effect, loop);
            AddToDropItemEffect(effect);
            notify.ResultController(ctrl);
        });
    }

    void AddToDropItemEffect(GameObject effect)
    {
        effect.transform.parent = DropItemEffectObject.transform;
    }

    public void DestroyDropItemEffects()
    {
        Transform trans = DropItemEffectObject.transform;
        // Destroy is deferred, so childCount stays the same during the loop and every child is
        // visited. Unlike DeleteChildlenEffect, children are not detached and stay under the root
        // until the frame ends.
        for (int i = 0; i < trans.childCount; ++i)
        {
            Destroy(trans.GetChild(i).gameObject);
        }
    }
    #endregion

    // ターゲットに付き纏うタイプ
    #region Transform Effect
    void CasheTransformEffect(int id, EffectTransformController ctrl)
    {
        transformEffectCashe.AddCasheObject(id.ToString(), ctrl);
    }

    public void CreateTransformEffect(int id, bool loop, GameObject target, EffectLoadNotification notify)
    {
        _CreateTransformEffectToController(id, loop, target, ctrl =>
            {
                if (notify == null)
                {
                    return;
                }
                if (ctrl == null)
                {
                    notify.ResultGameObject(null);
                    return;
                }
                notify.ResultGameObject(ctrl.gameObject);
            });
    }

    public void CreateTransformEffectToController(int id, bool loop, GameObject target, EffectLoadNotification notify)
    {
        _CreateTransformEffectToController(id, loop, target, ctrl =>
       {
           if (notify == null)
           {
               return;
           }
           notify.ResultController(ctrl);
       });
    }

    /// <summary>
    /// Search order: the transform cache, whose hit is attached to target again, then the plain
    /// cache for ids whose prefab has no EffectTransformController, then a fresh load. A
    /// plain-cache hit is only reinitialised and is neither moved nor attached to target.
    /// </summary>
    void _CreateTransformEffectToController(int id, bool loop, GameObject target, Action<EffectController> OnResult)
    {
        EffectController effectCtrl = null;
        EffectTransformController tmctrl = transformEffectCashe.GetCacheObjectOrInstantiate(id.ToString());
        if (tmctrl != null)
        {
            tmctrl.RecycleAttachTarget(target, loop);
            // The caller receives the linked EffectController, not the EffectTransformController.
            OnResult.Invoke(tmctrl.myEffectCtrl);
            return;
        }

        effectCtrl = normalEffectCashe.GetCacheObjectOrInstantiate(id.ToString());
        if (effectCtrl != null)
        {
            effectCtrl.RecycleInitialize(loop);
            OnResult.Invoke(effectCtrl);
            return;
        }

        InstantiateEffect(id, effect =>
        {
            if (effect != null)
            {
                effectCtrl = AttachEffectController(effect, loop);
                // The prefab decides the group. With an EffectTransformController the two
                // components are linked to each other, the effect follows target and is cached as
                // a transform effect. Without one it is parented and cached as a plain effect, so
                // later requests for that id hit the plain cache.
                tmctrl = effect.GetComponent<EffectTransformController>();
                if (tmctrl != null)
                {
                    tmctrl.myEffectCtrl = effectCtrl;
                    effectCtrl.myTransformCtrl = tmctrl;
                    tmctrl.AttachTarget(target);
                    AddToTransformEffect(effectCtrl);
                    CasheTransformEffect(id, tmctrl);
                }
                else
                {
                    AddToNormalEffect(effectCtrl);
                    CasheNormalEffectFromID(id, effectCtrl);
                }
            }
            OnResult.Invoke(effectCtrl);
        });
    }

    void AddToTransformEffect(EffectController effect)
    {
        effect.transform.parent = TransformEffectObject.transform;
        effect.defaultParentTransform = TransformEffectObject.transform;
    }
    #endregion

    /// <summary>
    /// Pool of instances per key. An entry stays in its list while it plays; reuse depends on
    /// IsDormancy, and IsCashe flags each pooled instance.
    /// </summary>
    private class EffectCasheController<T> where T : MonoBehaviour, IEffectCasheObject
    {
        // ディクショナリのキー(ex : キーを指定してリストを取ってくる。リストには生成されているエフェクト情報がいっぱい入ってる)。
        private Dictionary<string, List<T>> casheDictionary = new Dictionary<string, List<T>>();

        private List<T> GetCasheList(string keycode)
        {
            List<T> ret;
            if (casheDictionary.TryGetValue(keycode, out ret))
            {
                return ret;
            }

            return null;
        }

        public void AddCasheObject(string keycode, T ctrl)
        {
            List<T> list = GetCasheList(keycode);
            if (list == null)
            {
                list = new List<T>();
                casheDictionary.Add(keycode, list);
            }
            ctrl.IsCashe = true;

            list.Add(ctrl);
        }

        /// <summary>
        /// Returns the first live dormant item; otherwise clones the last live item and appends the
        /// clone. Example: for [A playing, null, B playing] the null is skipped, a new clone of B
        /// is returned and the list grows to four entries. Returns null only when the key is
        /// unknown or every entry is null.
        /// </summary>
        public T GetCacheObjectOrInstantiate(string keycode)
        {
            List<T> list = GetCasheList(keycode);
            if (list == null)
            {
                return null;
            }

            T newItem = null;
            foreach (T item in list)
            {
                if (null == item)
                {
                    continue;
                }
                if (item.IsDormancy)
                {
                    return item;
                }
                newItem = item;
            }

            if (null != newItem)
            {
                T ctrl = (T)newItem.Clone();
                ctrl.IsCashe = true;
                list.Add(ctrl);
                return ctrl;
            }
            return null;
        }

        public void UpdateList()
        {
            UInt64 now = Griffon.UnixTime.Now;
            foreach (KeyValuePair<string, List<T>> pair in casheDictionary)
            {
                List<T> list = pair.Value;
                // Walks backwards. Expired entries are set to null rather than removed so indexes
                // stay valid, and RemoveAll drops them after the loop together with entries Unity
                // has already destroyed, which compare equal to null.
                for (int i = (list.Count - 1); i >= 0; --i)
                {
                    if (list[i] == null || list[i].IsDormancy == false)
                    {
                        continue;
                    }
                    // Example: an item that went dormant at t and is checked at t plus 30001 is
                    // deleted; at exactly t plus 30000 it survives, because the test is strictly
                    // greater.
                    UInt64 diffTime = now - list[i].DormancyTime;
                    if (diffTime > effectDeadlineTime)
                    {
                        list[i].RequestDelete();
                        list[i] = null;
                    }
                }
                list.RemoveAll(obj => obj == null);
            }
        }
    }
}
