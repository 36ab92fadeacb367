/*
 * Turns a character's stored gender and job values into the GENDER and JOB enums, then derives job
 * category, job data id, motion category, model type and normal attack skills from them, mostly
 * through JobTableHelper lookups. The string overloads parse enum text, and the CharacterInfo
 * overloads cast the stored numbers; both hand off to the JOB or GENDER overloads, so each mapping
 * is written once. Battle rank checks build a BattleStatus and defer to UIVsRoomRankSelectItem,
 * and Copy builds a new CharacterInfo field by field.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Griffon.Models;
using GriffonData;

public static class CharacterInfoExtensions
{
	public static GENDER GenderType(this CharacterInfo info)
	{
		// The cast does no range check, so a stored number with no matching GENDER member becomes
		// an unnamed enum value instead of failing.
		return (GENDER)info.Gender;
	}

	public static GENDER GenderType(string gender)
	{
		// Enum.Parse accepts a member name or numeric text and throws for anything else, including
		// null, so callers must pass text they know is valid.
		return (GENDER)Enum.Parse(typeof(GENDER), gender);
	}

	public static JOB JobType(this CharacterInfo info)
	{
		return (JOB)info.JobCode;
	}

	public static JOB JobType(string jobCode)
	{
		return (JOB)Enum.Parse(typeof(JOB), jobCode);
	}

	public static JOB_CATEGORY JobCategory(this JOB jobType)
	{
        var data = JobTableHelper.GetJobData(jobType);
        return data.Category;
	}

	public static int JobDataID(this CharacterInfo info)
	{
		return JobDataID(info.JobType());
	}

	public static int JobDataID(string jobCode)
	{
		return JobDataID(JobType(jobCode));
	}

	/// <summary>
	/// Gives a base id from the job's table category. WARRIOR_CATEGORY gives 100, FIGHTER_CATEGORY
	/// 200 and MAGICIAN_CATEGORY 300; for example, a job whose table row says FIGHTER_CATEGORY
	/// returns 200. A job with no table row is logged and returns 0, and any other category also
	/// returns 0.
	/// </summary>
	public static int JobDataID(this JOB jobType)
	{
        var data = JobTableHelper.GetJobData(jobType);
	    if (data == null)
	    {
            Logger.Error("JobData Not Found : " + jobType);
	        return 0;
	    }

        switch (data.Category)
        {
        case JOB_CATEGORY.WARRIOR_CATEGORY:
                return 100;
        case JOB_CATEGORY.FIGHTER_CATEGORY:
                return 200;
            case JOB_CATEGORY.MAGICIAN_CATEGORY:
                return 300;
        }

	    return 0;
	}

	public static bool IsChangedJobs(this CharacterInfo info)
	{
		return IsChangedJobs(info.JobType());
	}

	/// <summary>
	/// Only WARRIOR, FIGHTER and MAGICIAN return false. Every other JOB value, unnamed ones
	/// included, counts as changed.
	/// </summary>
	public static bool IsChangedJobs(JOB jobType)
	{
		switch (jobType)
		{
		case JOB.WARRIOR: return false;
		case JOB.FIGHTER: return false;
		case JOB.MAGICIAN: return false;
		default: return true;
		}
	}

	public static uint MotionCategory(this CharacterInfo info)
	{
		return MotionCategory(info.JobType());
	}

	public static uint MotionCategory(string jobCode)
	{
		return MotionCategory(JobType(jobCode));
	}

	public static uint MotionCategory(JOB job)
	{
        // The motion type comes from the job table and is cast to uint, so the number matches that
        // enum's underlying values.
        return (uint)JobTableHelper.GetMotionType(job);
	}

	public static uint WeaponMotionType(this CharacterInfo info)
	{
		// WeaponMotionType returns exactly what MotionCategory returns for the same job.
		return MotionCategory(info.JobType());
	}

	public static uint WeaponMotionType(JOB jobType)
	{
		return MotionCategory(jobType);
	}

	public static MODEL_TYPE ModelType(this CharacterInfo info)
	{
		return ModelType(info.GenderType());
	}

	public static MODEL_TYPE ModelType(GENDER genderType)
	{
		// Only MALE maps to MLDX. Every other gender value, unnamed ones included, falls through
		// to FEMALE.
		return genderType == GENDER.MALE ? MODEL_TYPE.MLDX : MODEL_TYPE.FEMALE;
	}

	public static MODEL_TYPE ModelType(string gender)
	{
		return ModelType(GenderType(gender));
	}

	public static List<uint> GetNormalAttackSkill(this CharacterInfo info)
	{
		return GetNormalAttackSkill(info.JobType());
	}

	public static List<uint> GetNormalAttackSkill(JOB jobType)
	{
        var jobData = JobTableHelper.GetJobData(jobType);
		// Returns null when the job has no table row, so callers must check for null before
		// reading the skill list.
		if (jobData == null)
		{
			return null;
		}

		return jobData.NormalSkillSlot;
	}

    /// <summary>
    /// Returns the cached category when one is set. Otherwise it installs this class's matching
    /// JobCategory overload as the lookup callback, if none is set, and calls FindJobCategory. The
    /// final .Value throws InvalidOperationException if FindJobCategory leaves JobCategory unset.
    /// </summary>
    public static JOB_CATEGORY JobCategory(this CharacterInfo characterInfo)
    {
        if (characterInfo.JobCategory.HasValue)
        {
            return characterInfo.JobCategory.Value;
        }

        if (characterInfo.onFindJobCategory == null)
        {
            characterInfo.onFindJobCategory = CharacterInfoExtensions.JobCategory;
        }

        characterInfo.FindJobCategory();

        return characterInfo.JobCategory.Value;
    }

    public static bool CanJointMockBattle(this CharacterInfo info, BATTLE_RANK selectedRank)
    {
        // BattleStatus is built from the character to get its current rank, which is then checked
        // against the selected rank.
        var status = new BattleStatus(info);

        // This JAPAN rank check is the only difference from CanSelectNormalBattle.
        if (status.Rank == BATTLE_RANK.JAPAN)
        {
            //本サーバーにおける日本ランク帯の作成は不可。
            return false;
        }

        return UIVsRoomRankSelectItem.CanSelectRank(selectedRank, status.Rank, info);
    }

    public static bool CanSelectNormalBattle(this CharacterInfo info, BATTLE_RANK selectedRank)
    {
        var status = new BattleStatus(info);
        return UIVsRoomRankSelectItem.CanSelectRank(selectedRank, status.Rank, info);
    }

	public static CharacterInfo Copy(this CharacterInfo info)
	{
		// Each listed property is assigned from the source. JobCategory and onFindJobCategory are
		// not assigned here, so the copy works out its category again on its first JobCategory
		// call.
		return new CharacterInfo
		{
			Id = info.Id, UserId = info.UserId, Slot = info.Slot, Name = info.Name, Gender = info.Gender,
			Hairstyle = info.Hairstyle, Haircolor = info.Haircolor, Face = info.Face, JobCode = info.JobCode,
			Experience = info.Experience, Gexp = info.Gexp, Level = info.Level, MaxHp = info.MaxHp,
			Strength = info.Strength, MAttack = info.MAttack,
			Vitality = info.Vitality, MDefence = info.MDefence, Dexterity = info.Dexterity, Agility = info.Agility,
			Intelligence = info.Intelligence, SkillPoint = info.SkillPoint,
			SkillSlot1 = info.SkillSlot1,
			SkillSlot2 = info.SkillSlot2, SkillSlot3 = info.SkillSlot3, SkillSlot4 = info.SkillSlot4,
			PassiveSkillSlot1 = info.PassiveSkillSlot1, PassiveSkillSlot1Lv = info.PassiveSkillSlot1Lv,
			PassiveSkillSlot2 = info.PassiveSkillSlot2, PassiveSkillSlot2Lv = info.PassiveSkillSlot2Lv,
			PassiveSkillSlot3 = info.PassiveSkillSlot3, PassiveSkillSlot3Lv = info.PassiveSkillSlot3Lv,
			PassiveSkillSlot4 = info.PassiveSkillSlot4, PassiveSkillSlot4Lv = info.PassiveSkillSlot4Lv,
			PassiveSkillSlot5 = info.PassiveSkillSlot5, PassiveSkillSlot5Lv = info.PassiveSkillSlot5Lv,
			EquipWeaponLeft = info.EquipWeaponLeft,
			EquipWeaponLeft1 = info.EquipWeaponLeft1, EquipWeaponLeft2 = info.EquipWeaponLeft2,
			EquipWeaponLeft3 = info.EquipWeaponLeft3, EquipCostumeWeaponLeft = info.EquipCostumeWeaponLeft,
			EquipWeaponRight = info.EquipWeaponRight,
			EquipWeaponRight1 = info.EquipWeaponRight1, EquipWeaponRight2 = info.EquipWeaponRight2,
			EquipWeaponRight3 = info.EquipWeaponRight3, EquipCostumeWeaponRight = info.EquipCostumeWeaponRight,
			EquipHead = info.EquipHead,
			EquipHead1 = info.EquipHead1, EquipHead2 = info.EquipHead2, EquipHead3 = info.EquipHead3,
			EquipCostumeHead = info.EquipCostumeHead,
			EquipBody = info.EquipBody, EquipBody1 = info.EquipBody1, EquipBody2 = info.EquipBody2,
			EquipBody3 = info.EquipBody3, EquipCostumeBody = info.EquipCostumeBody,
			EquipLeg = info.EquipLeg,
			EquipLeg1 = info.EquipLeg1, EquipLeg2 = info.EquipLeg2, EquipLeg3 = info.EquipLeg3,
			EquipCostumeLeg = info.EquipCostumeLeg,
			EquipAccessory1 = info.EquipAccessory1, EquipAccessory2 = info.EquipAccessory2,
			EquipCostumeAccessory1 = info.EquipCostumeAccessory1, EquipCostumeAccessory2 = info.EquipCostumeAccessory2,
			EquipSupport1 = info.EquipSupport1, EquipSupport2 = info.EquipSupport2, EquipSupport3 = info.EquipSupport3,
			EquipSupport4 = info.EquipSupport4, EquipSupport5 = info.EquipSupport5,
			EquipSupport6 = info.EquipSupport6, EquipSupport7 = info.EquipSupport7, EquipSupport8 = info.EquipSupport8,
			EquipSupport9 = info.EquipSupport9,
			EquipSupport10 = info.EquipSupport10, EquipSupport11 = info.EquipSupport11, EquipSupport12 = info.EquipSupport12,
			ShowToggleableEquipment = info.ShowToggleableEquipment, RoomToken = info.RoomToken, IsSelectableInPvp = info.IsSelectableInPvp,
			StateId = info.StateId, IsFirst = info.IsFirst, ExpiredAt = info.ExpiredAt, TotalPower = info.TotalPower, Potential = info.Potential,
			RemainingHelpquestPointCount = info.RemainingHelpquestPointCount,
			RemainingHelpquestRoomCount = info.RemainingHelpquestRoomCount, RemainingDayOfTheWeekQuestRoomCount = info.RemainingDayOfTheWeekQuestRoomCount,
			SwitchableJobCodes = info.SwitchableJobCodes
		};
	}
}
