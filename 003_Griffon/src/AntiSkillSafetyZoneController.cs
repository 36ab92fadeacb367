/*
 * Turns a trigger volume into a shelter against one skill. Objects inside the trigger are kept in
 * StayCharacters, and the static IsShelteredObject(skillId, obj) asks every zone registered for
 * that skill whether the object is inside. Each frame the zone looks up the mob with targetMobID
 * and turns to face it along x whenever it crosses to the other side of the parent. Once the
 * parent's BattleData is found, a private flag bit stays set while attack collisions of
 * targetSkillId touch the parent's DamageCollisionComponent, and it is cleared EffetRemoveTime
 * seconds after the last touch. Each flag change is sent over the network, and the flag shows or
 * hides the shelter effect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Griffon;
using Griffon.ObjectState;
using GriffonData;
using Game.Manager;

public class AntiSkillSafetyZoneController : MonoBehaviour
{
    /// <summary>
    /// Seconds the flag stays on after the last contact of a matching attack collision; every new
    /// contact restarts this countdown.
    /// </summary>
    const float EffetRemoveTime = 0.2f;
    /// <summary>
    /// Param slot and bit inside battleData.privateFlag that hold the "matching attack is touching"
    /// state.
    /// </summary>
    const int ParamIndex = 0;
    const int BitIndex = 0;

    /// <summary>
    /// Mob id looked up in CharaManager's character list; the zone turns to face this character.
    /// </summary>
    [SerializeField]
    int targetMobID;
    /// <summary>
    /// Skill this zone shelters from. It is the key under which the zone is stored in EscapeList,
    /// and it is matched against AttackCollisionComponent.SkillID.
    /// </summary>
    [SerializeField]
    int targetSkillId;
    [SerializeField]
    int escapeAreaEffectId;

    /// <summary>
    /// Shared by all instances: skill id to the zones registered for it. RemoveList only takes
    /// zones out of a list, so a key stays present even after its list is empty.
    /// </summary>
    public static Dictionary<int, List<AntiSkillSafetyZoneController>> EscapeList = new Dictionary<int, List<AntiSkillSafetyZoneController>>();

    /// <summary>
    /// Stays null until Update finds the mob; while null the search is repeated every frame.
    /// </summary>
    BattleData targetChara;
    EffectController shelterEffect;
    /// <summary>
    /// Set while a load request is pending so PlayEscapeAreaEffect does not send a second one.
    /// </summary>
    bool isEffectNowLoading;
    public List<GameObject> StayCharacters { get; private set; }
    EffectOwner effectOwner;
    /// <summary>
    /// Countdown in seconds; it stays positive while a matching contact happened recently.
    /// </summary>
    float effetRemoveLimit;
    BattleData battleData;
    /// <summary>
    /// Target-minus-parent x offset used for the last turn. It starts at 0, which IsReverseSign
    /// treats as non-negative.
    /// </summary>
    float lastXDiff;

    /// <summary>
    /// A missing key is detected by comparing FirstOrDefault's result with the default pair (null
    /// list); then a new one-item list is stored, otherwise the zone is appended.
    /// </summary>
    private static void AddList(int skillId, AntiSkillSafetyZoneController ctrl)
    {
        var list = EscapeList.FirstOrDefault(arg => arg.Key == skillId);
        if (list.Equals(default(KeyValuePair<int, List<AntiSkillSafetyZoneController>>)))
        {
            var newCtrls = new List<AntiSkillSafetyZoneController>();
            newCtrls.Add(ctrl);
            EscapeList.Add(skillId, newCtrls);
        }
        else
        {
            list.Value.Add(ctrl);
        }
    }

    /// <summary>
    /// Returns null when no zone was ever registered for the skill.
    /// </summary>
    private static List<AntiSkillSafetyZoneController> GetList(int skillId)
    {
        var list = EscapeList.FirstOrDefault(arg => arg.Key == skillId);
        if (list.Equals(default(KeyValuePair<int, List<AntiSkillSafetyZoneController>>)))
        {
            return null;
        }
        return list.Value;
    }

    /// <summary>
    /// Removes the zone but keeps the key, possibly with an empty list.
    /// </summary>
    private static void RemoveList(int skillId, AntiSkillSafetyZoneController ctrl)
    {
        var list = EscapeList.FirstOrDefault(arg => arg.Key == skillId);
        if (!list.Equals(default(KeyValuePair<int, List<AntiSkillSafetyZoneController>>)))
        {
            list.Value.Remove(ctrl);
        }
    }

    /// <summary>
    /// True if any zone for the skill has the object inside its trigger; false for an unknown skill
    /// or an empty list.
    /// </summary>
    public static bool IsShelteredObject(int skillId, GameObject targetObject)
    {
        var list = GetList(skillId);
        if (list == null || list.Count == 0)
        {
            return false;
        }
        return list.Exists(obj => obj.IsShelteredObject(targetObject));
    }

    /// <summary>
    /// Registration uses targetSkillId's value at this point, and OnDestroy removes the zone using
    /// the field's value at that time.
    /// </summary>
    void Awake()
    {
        effectOwner = new EffectOwner();
        StayCharacters = new List<GameObject>();
        AddList(targetSkillId, this);
    }

    void OnDestroy()
    {
        // Coroutines started by name can only be stopped by the same string, so these names must
        // match the StartCoroutine calls.
        StopCoroutine("AttachDamageCollision");
        StopCoroutine("AttachBattleData");
        StopEscapeAreaEffect();
        effectOwner.Dispose();
        StayCharacters.Clear();
        RemoveList(targetSkillId, this);
    }

    void OnEnable()
    {
        // Drops contacts left over from before a disable; both polling coroutines start again
        // because OnDisable stopped them.
        StayCharacters.Clear();
        StartCoroutine("AttachDamageCollision");
        StartCoroutine("AttachBattleData");
    }

    /// <summary>
    /// Polls once per frame until a DamageCollisionComponent exists under the parent, subscribes
    /// once, then ends; OnDisable removes the subscription.
    /// </summary>
    IEnumerator AttachDamageCollision()
    {
        while (true)
        {
            var damageCol = transform.parent.gameObject.GetComponentInChildren<DamageCollisionComponent>();
            if (damageCol != null)
            {
                damageCol.OnDamageTriggerStay += OnDamageCollisionTriggerStay;
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Until this finds the parent's BattleData, Update skips the flag and effect work.
    /// </summary>
    IEnumerator AttachBattleData()
    {
        while (true)
        {
            var _battleData = transform.parent.gameObject.GetComponent<BattleData>();
            if (_battleData != null)
            {
                battleData = _battleData;
                break;
            }
            yield return null;
        }
        yield break;
    }

    void OnDisable()
    {
        StopCoroutine("AttachBattleData");
        StopCoroutine("AttachDamageCollision");
        // Undoes the subscription made by AttachDamageCollision so the handler is not added twice
        // after re-enabling.
        var damageCol = transform.parent.gameObject.GetComponentInChildren<DamageCollisionComponent>();
        if (damageCol != null)
        {
            damageCol.OnDamageTriggerStay -= OnDamageCollisionTriggerStay;
        }
        StopEscapeAreaEffect();
        StayCharacters.Clear();
        // Clears the pending-load guard so a later PlayEscapeAreaEffect can send a new request.
        isEffectNowLoading = false;
    }

    void Update()
    {
        if (Game.Manager.ManagerBase<CharaManager>.GetInstance() == null)
        {
            return;
        }
        if (targetChara == null)
        {
            var characterList = Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList;
            var characters = characterList.GetEnumerator();
            while (characters.MoveNext())
            {
                var chara = characters.Current;
                // Takes the first mob whose mobData.id matches; later matches are ignored.
                if (chara.Value != null && chara.Value.IsMob && chara.Value.mobData.id == targetMobID)
                {
                    targetChara = chara.Value;
                    break;
                }
            }
        }
        else
        {
            var spawnPoint = transform.parent.transform;
            var oldPosition = spawnPoint.position;
            var newXDiff = targetChara.transform.position.x - oldPosition.x;
            // Turns only when the offset changes sign. Example: lastXDiff 0 and newXDiff -3 count
            // as a reversal, so direction becomes (-3,0,0), normalised to (-1,0,0), is converted
            // into the parent's local space, and the zone faces -x. While the offset stays
            // non-negative from the start, the authored rotation is kept.
            if (IsReverseSign(lastXDiff, newXDiff))
            {
                var direction = Vector3.zero;
                direction.x = newXDiff;
                lastXDiff = newXDiff;
                transform.localRotation = Quaternion.LookRotation(spawnPoint.InverseTransformDirection(direction.normalized), Vector3.up);
                // After turning, the volume covers a different area, so old contacts are dropped;
                // OnTriggerStay refills the list on the next physics step.
                StayCharacters.Clear();
            }
        }
        if (battleData != null)
        {
            UpdateStayAttack();
            UpdateEffect();
        }
    }

    /// <summary>
    /// Zero counts as positive: (0, 5) gives false, (0, -0.1) gives true.
    /// </summary>
    private bool IsReverseSign(float oldX, float newX)
    {
        return !((oldX >= 0 && newX >= 0) || (oldX < 0 && newX < 0));
    }

    void OnTriggerStay(Collider col)
    {
        // Each object is added once, however many frames it stays inside.
        if (!StayCharacters.Any(arg => arg.Equals(col.gameObject)))
        {
            StayCharacters.Add(col.gameObject);
        }
    }

    void OnTriggerExit(Collider col)
    {
        StayCharacters.Remove(col.gameObject);
    }

    public bool IsShelteredObject(GameObject targetObject)
    {
        return StayCharacters.Exists(obj => targetObject.Equals(obj));
    }

    /// <summary>
    /// Only colliders on the AttackCollision layer whose AttackCollisionComponent carries
    /// targetSkillId count. Each contact resets the countdown to 0.2 s and sets the flag.
    /// </summary>
    void OnDamageCollisionTriggerStay(Collider col)
    {
        if (col.gameObject.layer != LayerMask.NameToLayer(Layer.AttackCollision))
        {
            return;
        }
        var target = col.GetComponent<AttackCollisionComponent>();
        if (target != null && target.SkillID == targetSkillId)
        {
            effetRemoveLimit = EffetRemoveTime;
            IsStayAttackColision = true;
        }
    }

    /// <summary>
    /// Example: after the last contact, with 0.016 s frames, about 13 frames pass before the
    /// countdown reaches zero and the flag is cleared once.
    /// </summary>
    void UpdateStayAttack()
    {
        if (effetRemoveLimit > 0)
        {
            effetRemoveLimit -= Time.deltaTime;
            if (effetRemoveLimit <= 0)
            {
                IsStayAttackColision = false;
            }
        }
    }

    /// <summary>
    /// Backed by the private flag bit rather than a field. The setter writes and sends only on a
    /// real change, so contact in every frame causes no repeated network sends.
    /// </summary>
    bool IsStayAttackColision
    {
        get
        {
            return battleData.privateFlag.getPrivateFlagForBit(ParamIndex, BitIndex);
        }
        set
        {
            if (battleData.privateFlag.getPrivateFlagForBit(ParamIndex, BitIndex) != value)
            {
                battleData.privateFlag.setPrivateFlagForBit(ParamIndex, BitIndex, value);
                // Sends the whole flagParams array for this object, not just the changed bit.
                NetworkManager.SenderCL(sender => sender.update_privateflag(battleData.ObjectID, battleData.privateFlag.flagParams));
            }
        }
    }

    /// <summary>
    /// Starts the effect when the flag is on and none is shown, and stops it when the flag is off
    /// and one is shown.
    /// </summary>
    void UpdateEffect()
    {
        if (shelterEffect == null && IsStayAttackColision)
        {
            PlayEscapeAreaEffect();
        }
        else if (shelterEffect != null && !IsStayAttackColision)
        {
            StopEscapeAreaEffect();
        }
    }

    void PlayEscapeAreaEffect()
    {
        // Loading is asynchronous, so isEffectNowLoading keeps repeated calls in later frames from
        // requesting more effects.
        if (shelterEffect == null && !isEffectNowLoading)
        {
            var parentEffectRoot = EffectRootController.FindEffectRoot();
            var notify = new EffectLoadNotification(effectOwner);
            isEffectNowLoading = true;
            notify.OnResultController = (effect) =>
            {
                notify = null;
                // Unity's == null is true for a destroyed component, so a zone destroyed while
                // loading does not adopt the effect.
                if (this == null || effect == null)
                {
                    return;
                }
                shelterEffect = effect;
                // The effect is parented to the zone with an identity local transform, so it
                // follows the zone's rotation toward the mob.
                shelterEffect.transform.parent = transform;
                shelterEffect.transform.localPosition = Vector3.zero;
                shelterEffect.transform.localRotation = Quaternion.identity;
                shelterEffect.transform.localScale = Vector3.one;
                isEffectNowLoading = false;
            };
            parentEffectRoot.CreateEffectToController(escapeAreaEffectId, true, Vector3.zero, notify);
        }
    }

    void StopEscapeAreaEffect()
    {
        if (shelterEffect != null)
        {
            // Loop is turned off and the effect is put dormant; the reference is cleared so the
            // next play loads a new one.
            shelterEffect.setLoop(false);
            shelterEffect.OnDormancy();
            shelterEffect = null;
        }
    }
}
