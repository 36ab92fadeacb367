using Griffon.ObjectState;

/// <summary>
/// Base of the objects a player's skill summons (bombs, shields, doppel swords). The summoning
/// skill sets their private params: 0 the limit time in hundredths of a second, 1 a linked object,
/// 2 the calling skill slot. At start the object finds its summoner, joins the summoner's skill
/// objects (which fire it and remove the oldest past LimitPersonalPossessionCount) and runs
/// SummonInitialize.
/// </summary>
public class AIPlayerSummonBase : AIBase
{
	private const int LimitTimePrivateParamIndex = 0;
	private const int CallSkillSlotPrivateParamIndex = 2;

	protected BattleData parentBattleData { get; private set; }

	public string AIName
	{
		get { return battleData.AiName; }
	}

	public virtual int LimitPersonalPossessionCount
	{
		get { return 1; }
	}

	public override void Start()
	{
		base.Start();
		SummonInitialize();
	}

	protected virtual void SummonInitialize()
	{
		MobBattleData mob = battleData as MobBattleData;
		parentBattleData = (mob == null) ? null : CharaManager.GetInstance().GetCharacterData(mob.ParentObjectID);
		PlayerBattleData player = parentBattleData as PlayerBattleData;
		if (player != null)
		{
			player.AddSummonSkillObject(this);
		}
	}

	protected override void OnAIDestroy()
	{
		base.OnAIDestroy();
		PlayerBattleData player = parentBattleData as PlayerBattleData;
		if (player != null)
		{
			player.RemoveSummonSkillObject(this);
		}
	}

	protected float GetLimitTime()
	{
		return GetPrivateParam(LimitTimePrivateParamIndex) * 0.01f;
	}

	public uint GetCallSkillSlot()
	{
		return (uint)GetPrivateParam(CallSkillSlotPrivateParamIndex) & 0xFF;
	}

	/// <summary>The summoner fires its skill objects; each kind answers in its own way.</summary>
	public virtual void RequestFireSkill()
	{
	}

	/// <summary>The summoner has too many of this kind: the object takes itself away.</summary>
	public void RequestRemove()
	{
		OnBombing(battleData.ObjectID);
	}

	/// <summary>The summoner is alive and still in its skill.</summary>
	protected static bool IsParentStillExecutingSkill(AIPlayerSummonBase summon)
	{
		BattleData parent = summon.parentBattleData;
		return parent != null && !parent.IsDead && parent.StateCtrl.GetActiveState() == OBJECT_STATE.SP_ATK;
	}

	/// <summary>
	/// The summoner was already firing its summons when this one appeared, so the fire request
	/// came before it could hear it.
	/// </summary>
	protected static bool NeedToFireSkillAfterAppear(AIPlayerSummonBase summon)
	{
		if (!IsParentStillExecutingSkill(summon))
		{
			return false;
		}
		SkillAttack skillAttack = summon.parentBattleData.StateCtrl.m_ActiveState as SkillAttack;
		return skillAttack != null && skillAttack.GetSkill() != null && skillAttack.GetSkill().GetSkillAction() is SummonedMobAttackSkillAction;
	}
}
