/*
 * Tracks one skill slot of a battle character: a normal skill and an optional Ex skill, each a
 * BattleSkillData holding its table row, level and cooldown. UpdateSkillData rebuilds both entries
 * and looks up their rows, then sets each maximum cooldown, shortened for players by their
 * cooldown-reduction prefixes. Each frame UpdateCoolTime counts down one entry, and OnUseSkill
 * restarts both. NowState and GetActiveSkillData pick the Ex skill whenever it is usable, else the
 * normal one. Usability combines the cooldown, an HP-ratio condition from the table, and whether
 * the owner's multiple-skill controller already runs the skill.
 */
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;

public class BattleSkillParam
{
	/// <summary>
	/// One skill's table data and cooldown; CoolTime counts down toward zero, and CoolTimeMax is
	/// filled in by the outer UpdateParam after UpdateSkillData.
	/// </summary>
	public class BattleSkillData
	{
		public SKILL_DATA skillData
		{
			get;
			private set;
		}

		public uint Id
		{
			get;
			private set;
		}

		public int Level
		{
			get;
			private set;
		}

		public float CoolTime
		{
			get;
			set;
		}

		public float CoolTimeMax
		{
			get;
			set;
		}

		public BattleData ownerData
		{
			get;
			set;
		}

		/// <summary>
		/// Resets the cooldown to zero and reloads the table row; when the lookup fails, skillData
		/// stays null and only an error is logged.
		/// </summary>
		public void UpdateSkillData(BattleData _ownerData, uint id, int level)
		{
			Id = id;
			Level = level;
			CoolTime = 0f;
			ownerData = _ownerData;

			skillData = SkillTableHelper.GetSkillData(Id, Level);
			if (skillData == null)
			{
				Logger.Error("SKILL_DATA not found : " + Id);
			}
		}

		public bool IsCooldown
		{
			get
			{
				return 0f < CoolTime;
			}
		}

		public bool IsUnusable
		{
			get
			{
				// A skill the owner's multiple-skill controller reports as active never counts as
				// unusable; otherwise cooling down or failing the HP condition makes it unusable.
				return !(IsActiveMultipleSkill()) && (IsCooldown || !IsMeetCondition());
			}
		}

		public float CoolTimeRate
		{
			get
			{
				// Share of the cooldown left, e.g. 5 of 20 gives 0.25; this is float division, so
				// a zero maximum yields infinity or NaN instead of throwing.
				return CoolTime / CoolTimeMax;
			}
		}

		/// <summary>
		/// rate is NowHp/MaxHp, e.g. 300/1000 = 0.3; with a parameter of 0.5, HP_VALUE_MORE fails
		/// and HP_VALUE_LESS passes. No condition, or any other condition value, counts as met.
		/// </summary>
		private bool IsMeetCondition()
		{
			if (skillData.skillMotionCondition != null)
			{

				float rate = (float)ownerData.NowHp / (float)ownerData.MaxHp;

				switch (skillData.skillMotionCondition.Value)
				{
					case SKILL_MOTION_CONDITION.HP_VALUE_MORE:
						if (rate < skillData.skillMotionConditionParam)
						{
							return false;
						}

						break;

					case SKILL_MOTION_CONDITION.HP_VALUE_LESS:

						if (skillData.skillMotionConditionParam <= rate)
						{
							return false;
						}

						break;
				}
			}

			return true;
		}

		/// <summary>
		/// Takes a share of the full cooldown off, e.g. a maximum of 20 and a rate of 0.25 remove
		/// 5, clamped at zero.
		/// </summary>
		public void RecoveryCoolTime(float rate)
		{
			CoolTime -= CoolTimeMax * rate;
			if (CoolTime < 0f)
			{
				CoolTime = 0f;
			}
		}

		private bool IsActiveMultipleSkill()
		{
			// The controller is queried with the server-side skill id, not Id.
			return ownerData.MultipleSkillCtrl.IsActiveSkillAction(SkillTableHelper.IdForServer(skillData));
		}
	}

	/// <summary>
	/// Result of NowState: which skill the slot would fire now, or none.
	/// </summary>
	public enum SkillSlotState
	{
		NonActive,
		ActiveNormal,
		ActiveEx
	}

	public BattleSkillParam()
	{
	}

	public uint NormalId
	{
		get
		{
			return NormalSkill.Id;
		}
	}

	public int NormalLevel
	{
		get
		{
			return NormalSkill.Level;
		}
	}

	public uint ExId
	{
		get
		{
			return ExSkill.Id;
		}
	}

	public int ExLevel
	{
		get
		{
			return ExSkill.Level;
		}
	}

	public bool ExistSkill
	{
		get
		{
			return NormalSkill != null;
		}
	}

	public bool ExistExSkill
	{
		get
		{
			return ExSkill != null;
		}
	}

	public bool ContainSkill(SKILL_DATA skillData)
	{
		if (ExistSkill && NormalSkill.skillData.IdForServer() == skillData.IdForServer())
		{
			return true;
		}

		if (ExistExSkill && ExSkill.skillData.IdForServer() == skillData.IdForServer())
		{
			return true;
		}

		return false;
	}

	public float NormalCoolTime
	{
		get
		{
			return (!ExistSkill) ? 0f : NormalSkill.CoolTime;
		}
	}
	public float ExCoolTime
	{
		get
		{
			return (!ExistExSkill) ? 0f : ExSkill.CoolTime;
		}
	}

	/// <summary>
	/// Null until UpdateSkillData runs; ExSkill is also null whenever no Ex id and level were
	/// given.
	/// </summary>
	public BattleSkillData NormalSkill
	{
		get;
		private set;
	}

	public BattleSkillData ExSkill
	{
		get;
		private set;
	}

	/// <summary>
	/// Ex takes priority whenever it exists and is usable; otherwise the normal skill decides
	/// between ActiveNormal and NonActive.
	/// </summary>
	public SkillSlotState NowState
	{
		get
		{
			if (!ExistSkill)
			{
				return SkillSlotState.NonActive;
			}

			if (ExistExSkill && !ExSkill.IsUnusable)
			{
				return SkillSlotState.ActiveEx;
			}

			return (NormalSkill.IsUnusable) ? SkillSlotState.NonActive : SkillSlotState.ActiveNormal;
		}
	}

	/// <summary>
	/// Replaces both entries with new objects, so any running cooldown restarts at zero. An Ex
	/// entry is made only when both exid and exlevel are nonzero. UpdateParam must run after the
	/// lookups because it reads coolTime from the loaded rows.
	/// </summary>
	public void UpdateSkillData(BattleData ownerData, uint id, int level, uint exid, int exlevel)
	{
		NormalSkill = new BattleSkillData();
		NormalSkill.UpdateSkillData(ownerData, id, level);

		if (exid != 0 && exlevel != 0)
		{
			ExSkill = new BattleSkillData();
			ExSkill.UpdateSkillData(ownerData, exid, exlevel);
		}
		else
		{
			ExSkill = null;
		}

		UpdateParam(ownerData);
	}

	/// <summary>
	/// Same choice as NowState, but when neither skill is usable it still returns the normal
	/// skill's data.
	/// </summary>
	public SKILL_DATA GetActiveSkillData()
	{
		if (ExistExSkill && !ExSkill.IsUnusable)
		{
			return GetExSkillData();
		}

		return GetSkillData();
	}

	public SKILL_DATA GetSkillData()
	{
		return (ExistSkill) ? NormalSkill.skillData : null;
	}

	public SKILL_DATA GetExSkillData()
	{
		return (ExistExSkill) ? ExSkill.skillData : null;
	}

	public SKILL_DATA[] GetAllSkillData()
	{
		// Always two elements, normal then Ex; either may be null.
		SKILL_DATA[] allSkillData = new SKILL_DATA[] { GetSkillData(), GetExSkillData() };

		return allSkillData;
	}

	/// <summary>
	/// Checks normal before Ex, so if both share a server id the normal entry wins.
	/// </summary>
	public BattleSkillData GetHasSkillDataForServerId(uint serverSkillId)
	{
		if (NormalSkill != null
			&& NormalSkill.skillData != null
			&& NormalSkill.skillData.IdForServer() == serverSkillId)
		{
			return NormalSkill;
		}

		if (ExSkill != null
			&& ExSkill.skillData != null
			&& ExSkill.skillData.IdForServer() == serverSkillId)
		{
			return ExSkill;
		}

		return null;

	}
	public bool IsUnusable()
	{
		return IsUnusable(NormalSkill); 
	}

	public bool IsExUnusable()
	{
		return IsUnusable(ExSkill);
	}

	/// <summary>
	/// A missing slot counts as unusable.
	/// </summary>
	private bool IsUnusable(BattleSkillData btlSkillSlot)
	{
		if (btlSkillSlot == null)
		{
			return true;
		}

		return btlSkillSlot.IsUnusable;
	}

	/// <summary>
	/// Using either skill starts the full cooldown on both, so the slot stays closed until each has
	/// counted down.
	/// </summary>
	public void OnUseSkill()
	{
		if (ExistSkill)
		{
			NormalSkill.CoolTime = NormalSkill.CoolTimeMax;
		}
		if (ExistExSkill)
		{
			ExSkill.CoolTime = ExSkill.CoolTimeMax;
		}
	}


	/// <summary>
	/// メタ変身用メソッド。
	/// </summary>
	public void InitCoolTime()
	{
		OnUseSkill();
	}


	public void OnResetSkill()
	{
		if (ExistSkill)
		{
			NormalSkill.CoolTime = 0f;
		}
		if (ExistExSkill)
		{
			ExSkill.CoolTime = 0f;
		}
	}


	private void UpdateParam(BattleData battleData)
	{
		if (ExistSkill)
		{
			NormalSkill.CoolTimeMax = GetSkillData().coolTime;
			if (ExistExSkill)
			{
				ExSkill.CoolTimeMax = GetExSkillData().coolTime;
			}
		}

		if (battleData != null && battleData.IsPlayer)
		{
			var player = (PlayerBattleData)battleData;
			float ratio = player.GetAllPrefixValue(PREFIX_GROUP.DECREASE_COOLTIME, PREFIX_CALC_TYPE.RATE);
			// The prefix is a percent capped at 15: a sum of 10 gives 0.9 and a sum of 40 gives
			// 0.85, so a 20-second cooldown becomes 17.
			ratio = 1f - Mathf.Min(0.15f, Mathf.Clamp01(ratio / 100f));

			NormalSkill.CoolTimeMax *= ratio;
			if (ExSkill != null)
			{
				ExSkill.CoolTimeMax *= ratio;
			}
		}
	}


	/// <summary>
	/// Only one entry ticks per frame: the normal skill while it cools, and the Ex skill only once
	/// the normal one is ready. The value can end slightly below zero, which IsCooldown treats as
	/// ready.
	/// </summary>
	public void UpdateCoolTime()
	{
		if (ExistSkill && NormalSkill.IsCooldown)
		{
			NormalSkill.CoolTime -= Time.deltaTime;
		}
		else if (ExistExSkill && ExSkill.IsCooldown)
		{
			ExSkill.CoolTime -= Time.deltaTime;
		}
	}


	/// <summary>
	/// Same priority as UpdateCoolTime; nothing recovers when no normal skill exists.
	/// </summary>
	public void RecoveryCoolTime(float rate)
	{
		if (ExistSkill)
		{
			if (NormalSkill.IsCooldown)
			{
				NormalSkill.RecoveryCoolTime(rate);
			}
			else if (ExistExSkill && ExSkill.IsCooldown)
			{
				ExSkill.RecoveryCoolTime(rate);
			}
		}
	}
}
