/*
 * Tints a character's renderers through a MaterialPropertyBlock, using "_Color" for a timed damage
 * flash and "_Color2" for a stone or bush overlay. It also tracks which body parts are broken as
 * bits in battleData.privateFlag. Each part's DamageController.DamageCB is routed through a
 * CharacterPart into UpdateCharacterPart, which requests a hit or break reaction and sets the
 * part's bit when the hit empties its HP. Every frame UpdateBreakParts reads those bits and hides
 * or shows each break part and its replacement to match. RegeneratePart clears the bit again.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using Griffon;

public class MaterialWhiteBlink : MonoBehaviour
{
    /// <summary>
    /// Flash length in seconds. Update adds Time.deltaTime each frame until this is reached; at 0.2
    /// and 60 fps that is about 12 frames.
    /// </summary>
    [SerializeField]
    private float whiteBlinkingTime = 0.2f;
    [SerializeField]
    private Color DamageColor = new Color(0.5f, 0.5f, 0.5f);
    [SerializeField]
    private Color BushColor = new Color(0.0f, 0.0f, 0.0f, 0.35f);
    [SerializeField]
    private Color StoneColor = new Color(0.5f, 0.5f, 0.5f , 0.09f);

    private bool _IsWhiteBlinking = false;
    private bool intoBush = false;
    private bool isStoneState = false;

    private float nowWhiteBlinkingTime;

    private MaterialPropertyBlock mpb;
    private System.Collections.Generic.List<Renderer> renderers = new System.Collections.Generic.List<Renderer>();

    /// <summary>
    /// Both setting true and setting false zero the elapsed time, so setting true again restarts a
    /// full flash.
    /// </summary>
    public bool IsWhiteBlinking
    {
        get { return _IsWhiteBlinking; }
        set
        {
            nowWhiteBlinkingTime = 0.0f;
            _IsWhiteBlinking = value;
        }
    }
    void Awake()
    {
        //一度ここで登録しているが、スクリプトの順番が怪しいのでCharaParamのStart内でも関数を呼び出している
        Initialize();
    }

    /// <summary>
    /// If a child named "CP_000_00_000(Clone)" exists, only its renderer is tinted. Otherwise every
    /// child renderer that has a material is tinted.
    /// </summary>
    public void Initialize()
    {
        mpb = new MaterialPropertyBlock();

        Transform cp000childTransform = gameObject.transform.FindChild("CP_000_00_000(Clone)");

        if (cp000childTransform != null)
        {
            renderers.Add(cp000childTransform.GetComponent<Renderer>());
        }
        else
        {
            foreach (var r in gameObject.GetComponentsInChildren<Renderer>().Where(r => r != null && r.material != null))
            {

                renderers.Add(r);
            }
        }

        // Clears any flash and pushes the base colours so the renderers start from a known
        // property block.
        ResetBlinkWhiteColor();
    }

    /// <summary>
    /// Drops the flash, bush and stone flags before rewriting the block, so both colour slots go
    /// back to black.
    /// </summary>
    public void Restart()
    {
        _IsWhiteBlinking = false;
        nowWhiteBlinkingTime = 0.0f;
        intoBush = false;
        isStoneState = false;

        ResetColor();
        ResetBlinkWhiteColor();
    }

    void Update()
    {
        // Runs only while a flash is active and unfinished. Once the elapsed time reaches
        // whiteBlinkingTime, ResetBlinkWhiteColor switches the flash off through the setter, which
        // also zeroes the timer.
        if (IsWhiteBlinking == true && nowWhiteBlinkingTime < whiteBlinkingTime)
        {
            nowWhiteBlinkingTime += Time.deltaTime;
            SetBlinkWhiteColor();

            if (nowWhiteBlinkingTime >= whiteBlinkingTime)
            {
                ResetBlinkWhiteColor();

                if (intoBush == true)
                    SetBushColor();
            }
        }
    }

    void SetBlinkWhiteColor()
    {
        // Clear removes "_Color2" from the block, so the stone or bush overlay is not applied
        // during the flash until ResetColor rewrites both slots.
        mpb.Clear();
        mpb.AddColor("_Color", DamageColor);

        foreach (var r in renderers)
            if (r != null)
                r.SetPropertyBlock(mpb);
    }

    void ResetBlinkWhiteColor()
    {
        IsWhiteBlinking = false;
        ResetColor();
    }

    /// <summary>
    /// Rebuilds the whole block from the flags. "_Color" gets DamageColor while flashing and black
    /// otherwise. "_Color2" gets stone, else bush, else black. It also re-enables every renderer,
    /// undoing ShowBushEnemy(false).
    /// </summary>
    void ResetColor()
    {
        mpb.Clear();

        if (IsWhiteBlinking == true)
            mpb.AddColor("_Color", DamageColor);
        else
            mpb.AddColor("_Color", Color.black);

        if (isStoneState == true)
            mpb.AddColor("_Color2", StoneColor);
        else if (intoBush == true)
            mpb.AddColor("_Color2", BushColor);
        else
            mpb.AddColor("_Color2", Color.black);

        foreach (var r in renderers)
            if (r != null)
            {
                r.enabled = true;
                r.SetPropertyBlock(mpb);
            }

    }

    public void SetStoneColor()
    {
        isStoneState = true;

        // This block holds only "_Color2", so "_Color" falls back to the material's own value
        // until ResetColor runs.
        mpb.Clear();
        mpb.AddColor("_Color2", StoneColor);

        foreach (var r in renderers)
            if (r != null)
                r.SetPropertyBlock(mpb);
    }

    public void ResetStoneColor()
    {
        isStoneState = false;
        ResetColor();
    }

    public void SetBushColor()
    {
        // The flag is set even in stone state, so the bush overlay appears once ResetStoneColor
        // rebuilds the colours.
        intoBush = true;

        if (isStoneState == false)
        {
            mpb.Clear();
            mpb.AddColor("_Color2", BushColor);

            foreach (var r in renderers)
                if (r != null)
                {
                    r.enabled = true;
                    r.SetPropertyBlock(mpb);
                }
        }
    }

    public void ResetBushColor()
    {
        intoBush = false;
        ResetColor();
    }

    /// <summary>
    /// Changes visibility only. A later ResetColor or SetBushColor (outside stone state) turns the
    /// renderers back on.
    /// </summary>
    public void ShowBushEnemy(bool isShow)
    {
        foreach (var r in renderers)
            if (r != null)
                r.enabled = isShow;
    }
}

/// <summary>
/// Subscribes to the part's DamageCB and forwards only the stored part index and the damage,
/// dropping the attacker UID and the skill. Each Initialize call adds another handler.
/// </summary>
public class CharacterPart : MonoBehaviour
{
    uint index;

    public void Initialize(DamageController DamageCtrl, uint index, System.Action<uint, uint> action)
    {
        this.index = index;

        DamageCtrl.DamageCB += (attackerUID, damage, skill) =>
        {
            action(this.index, damage);
        };
    }
}



/// <summary>
/// 体の一部が壊れる
/// </summary>
public class CharacterPartBreaker : MonoBehaviour
{
    /// <summary>
    /// Called with the break part at the moment it goes from active to hidden. OnRegeneratePart is
    /// called with the bone object when a part is regenerated.
    /// </summary>
    public System.Action<GameObject> OnBreakPart;
    public System.Action<GameObject> OnRegeneratePart;

	BattleData battleData;	
	
	
    /// <summary>
    /// Number of the first private flag word that holds part bits (see FlagIndexFromPartId).
    /// </summary>
    [SerializeField]
    int privateFlagStartIndex;

	[SerializeField]
	GameObject[] breakParts;
    [SerializeField]
    GameObject[] breakPartsReplacement;
    [SerializeField]
    GameObject[] breakPartsBones;
    /// <summary>
    /// Reaction ids indexed by part id. Parts past the end of either array request no reaction.
    /// </summary>
    [SerializeField]
    int[] onHitReaction;
    [SerializeField]
    int[] onBreakReaction;

	/// <summary>
	/// Part ids whose bones follow the damage-collision switch in UpdatePartsDamageCollision.
	/// </summary>
	[SerializeField]
	int[] invalidChangebreakPartsId;
	
	System.Collections.IEnumerator Start()
	{
        // With no break parts, battleData is never assigned, so Update returns at once for the
        // life of the component.
        if (breakParts == null || breakParts.Length == 0)
            yield break;

		// Polls once per frame until a BattleData component is present.
		while (battleData == null)
		{
			battleData = gameObject.GetComponent<BattleData>();
			yield return null;
		}
		
		if (battleData.Parts != null)
		{
			// The loop index is used both as the key into Parts and as the part id, so part ids
			// line up with indexes in breakParts and the reaction arrays.
			for (uint i = 0; i < battleData.Parts.Count; ++i)
			{
                GameObject obj = battleData.Parts[i].DamageCtrl.gameObject;
                CharacterPart characterPart = Utility.AddSingleComponent<CharacterPart>(obj);
                characterPart.Initialize(battleData.Parts[i].DamageCtrl, i, UpdateCharacterPart);
			}
		}
		// Applies the current flags at once instead of waiting for the first Update.
		UpdateBreakParts();
	}

	void Update () 
	{
		if (battleData == null)
		{
			return;
		}

        UpdateBreakParts();
		UpdatePartsDamageCollision();
	}

    /// <summary>
    /// Each flag word holds 32 parts. Part id 37 maps to word privateFlagStartIndex + 1 (37
    /// &gt;&gt; 5) and bit 5 (37 &amp; 31).
    /// </summary>
    int FlagIndexFromPartId(uint partId)
    {
        return ((int)partId >> 5) + privateFlagStartIndex;
    }

    int BitIndexFromPartId(uint partId)
    {
        return ((int)partId & 0x1f);
        
    }

    bool IsPartBroken(uint partId)
    {
        CharacterPrivateFlag pirvateFlag = battleData.privateFlag;
        return pirvateFlag.getPrivateFlagForBit(FlagIndexFromPartId(partId),BitIndexFromPartId(partId));
    }


	private void UpdateBreakParts()
	{
        // Each breakParts index is treated as a part id and looked up in the flags.
        for (uint i = 0; i < breakParts.Length; ++i)
        {
            SetBreakStatus(i, IsPartBroken(i));
        }
    }

    /// <summary>
    /// Repeated calls with the same status change nothing, and OnBreakPart fires only on the
    /// transition to hidden. breakPartsReplacement is optional; when it is non-empty it must be at
    /// least as long as breakParts.
    /// </summary>
    public void SetBreakStatus(uint index, bool isBreak)
    {
        if(isBreak)
        {
            if( breakParts[index].IsActiveInHierarchy() )
            {
                breakParts[index].SetActive(false);

                if (OnBreakPart != null)
                    OnBreakPart( breakParts[index] );
            }
            if( breakPartsReplacement.Length > 0 && breakPartsReplacement[index].activeSelf == false)
            {
                breakPartsReplacement[index].SetActive(true);
            }
        }
        else
        {
            if( breakParts[index].IsActiveInHierarchy() == false )
            {
                breakParts[index].SetActive(true);
            }
            if(breakPartsReplacement.Length > 0 && breakPartsReplacement[index].activeSelf == true)
            {
                breakPartsReplacement[index].SetActive(false);
            }
        }
    }

	void UpdatePartsDamageCollision()
	{
		// When the switch is on, each listed bone is active only while its part is unbroken. When
		// it is off, the bone is hidden.
		bool isShow = battleData.privateFlag.IsEnableBreakPartsDamageCollision;
		for (int i = 0, count = invalidChangebreakPartsId.Length; i < count; ++i)
		{
			EnablePartDamageCollision((uint)invalidChangebreakPartsId[i], isShow);

		}
	}	
	
	/// <summary>
	/// An out-of-range index returns null instead of throwing. The same holds for the two getters
	/// below.
	/// </summary>
	public GameObject GetBreakPart(uint index)
    {
        GameObject obj = null;
        if (index < breakParts.Length)
            obj = breakParts[index];
        return obj;
    }

    public GameObject GetBreakPartsBone(uint index)
    {
        GameObject obj = null;
        if (index < breakPartsBones.Length)
            obj = breakPartsBones[index];
        return obj;
    }

    public GameObject GetBreakPartsReplacement(uint index)
    {
        GameObject obj = null;
        if (index < breakPartsReplacement.Length)
            obj = breakPartsReplacement[index];
        return obj;
    }

    private void UpdateCharacterPart(uint partId, uint damage)
    {
        BattleData params_ = null;
        // Logs and ignores damage for a part id that has no entry in Parts.
        if (false == battleData.Parts.TryGetValue(partId, out params_))
        {
            Logger.Error("Parts missing : " + ((UnityEngine.Object)battleData).name + " : " + partId);
            return;
        }

        // NowHp is only read here, never reduced. With NowHp 30, a hit of 30 gives 0 and breaks
        // the part; a hit of 10 gives 20 and plays the hit reaction.
        if (UnityEngine.Mathf.Max(0, params_.NowHp - damage) == 0)
        {
            if( partId < onBreakReaction.Length)
                battleData.StateCtrl.RequestState( Griffon.ObjectState.OBJECT_STATE.REACTION,
                                               new Griffon.ObjectState.ReactionExtend((uint)onBreakReaction[partId]));

            //Break状態に　壊された状態にする
            CharacterPrivateFlag privateFlag = battleData.privateFlag;
            // Only the flag is set here; the next Update's UpdateBreakParts hides the part and
            // fires OnBreakPart.
            privateFlag.setPrivateFlagForBit( FlagIndexFromPartId(partId) , BitIndexFromPartId(partId) , true);
        }
        else
        {
            if( partId < onHitReaction.Length)
                battleData.StateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.REACTION,
                                                   new Griffon.ObjectState.ReactionExtend((uint)onHitReaction[partId]));
        }
    }

    /// <summary>
    /// 壊れているパーツを再生成する
    /// </summary>
    public void RegeneratePart(uint partIndex)
    {
        // Clearing the bit lets the next UpdateBreakParts show the part again. The bone is
        // reactivated right away.
        CharacterPrivateFlag privateFlag = battleData.privateFlag;
        privateFlag.setPrivateFlagForBit( FlagIndexFromPartId(partIndex) , BitIndexFromPartId(partIndex) , false);



        var obj = GetBreakPartsBone( partIndex );
        if(obj != null)
        {
            obj.SetActive(true);
            if (OnRegeneratePart != null)
                OnRegeneratePart(obj);
        }
    }

    void EnablePartDamageCollision(uint partIndex, bool isShow)
    {
        // Part ids outside breakPartsBones are ignored in both branches.
        if (isShow)
        {
            if (partIndex < breakPartsBones.Length)
            {
                breakPartsBones[partIndex].SetActive(!IsPartBroken(partIndex));
            }
        }
        else
        {
            if (partIndex < breakPartsBones.Length)
            {
                breakPartsBones[partIndex].SetActive(false);
            }
        }
    }
	
    /// <summary>
    /// No bounds check, so index must be below onBreakReaction.Length.
    /// </summary>
    public void SetBreakReaction(uint index, int id)
    {
        onBreakReaction[index] = id;
    }
}
