using System;
using System.Collections.Generic;

using GriffonData;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

/// <summary>
/// Base of the tutorial scripts: the per-character tutorial state scripts (EVT_Tuto_State_*,
/// named after the character's state id) and the one-time tutorials, with the tutorial queries
/// the screens ask.
/// </summary>
public class EventScriptTutorial : EventScriptBase
{
	public override EventScriptType GetEventScriptType()
	{
		return EventScriptType.Tutorial;
	}

	public static string GetTutorialStateScriptName(int state_id)
	{
		return "EVT_Tuto_State_" + state_id;
	}

	/// <summary>
	/// Locks every state shares: sub equipment until the job has changed, the job switch until
	/// one is open.
	/// </summary>
	protected void CommonFunctionLock()
	{
		SetFunction(IsChangedJobs(), ButtonEventID.Equip_SubEquip);
		SetFunction(CanJobSwitch(), ButtonEventID.Equip_TopJobSwitch);
	}

	/// <summary>
	/// Plays the quest-failure drama, then calls after.
	/// </summary>
	protected void QuestFailureEvent(Action after)
	{
		StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.QuestFailure, 0, after));
	}

	/// <summary>
	/// Once the story quest of the given type is cleared, raises the tutorial state to state_id
	/// and holds the trigger until that is done.
	/// </summary>
	protected bool ClearCheckToTargetQuest(EventTrigger trigger, STORY_TYPE type, int state_id)
	{
		QuestTableItem quest = GetStoryQuest(type);
		if (quest == null || !IsClearedQuest(quest.questId))
		{
			return false;
		}
		UpdateTutorial(state_id, changed => trigger.Result());
		return true;
	}

	public static void UpdateTutorial(int state_id)
	{
		UpdateTutorial(state_id, null);
	}

	/// <summary>
	/// Raises the selected character's tutorial state to state_id on the server; a state already
	/// reached is kept. OnComplete gets whether it changed.
	/// </summary>
	public static void UpdateTutorial(int state_id, Action<bool> OnComplete)
	{
		CharacterInfo chara = UserInfoModel.Get().GetSelectedCharacter();
		if (chara == null || state_id <= chara.StateId)
		{
			if (OnComplete != null) OnComplete(false);
			return;
		}
		var task = NetworkManager.GetInstance().Web.Interface.UpdateCharacterStateAsync(state_id).OnComplete(t =>
		{
			CommunicationWaiting.CloseWnd();
			if (!t.IsCompleted) return;
			chara.StateId = state_id;
			EventTriggerExtensions.Event_Tutorial_Update(new EventTrigger());
			if (OnComplete != null) OnComplete(true);
		});
		NetworkManager.GetInstance().Web.StartTask(task);
		CommunicationWaiting.OpenWnd();
	}

	static bool IsReleasedVsMenu(CharacterInfo chara)
	{
		return chara != null && EventTutorialConstants.TutorialProgress_2 <= chara.StateId;
	}

	public static bool IsReleasedVsMenu()
	{
		return IsReleasedVsMenu(UserInfoModel.Get().GetSelectedCharacter());
	}

	public static bool IsReleasedVsMenuForSlot(int slot)
	{
		return IsReleasedVsMenu(UserInfoModel.Get().CharacterList.Find(obj => obj.Slot == slot));
	}

	public static bool IsChangedJobs()
	{
		CharacterInfo chara = UserInfoModel.Get().GetSelectedCharacter();
		return chara != null && chara.IsChangedJobs();
	}

	public static bool CanJobSwitch()
	{
		return UserInfoModel.Get().GetSelectedCharacter() != null && IsCompletedJobSwitch();
	}

	static bool IsRunning(Func<EventScriptBase, bool> match)
	{
		EventManager manager = MonoInstance<EventManager>.GetInstance();
		if (manager == null) return false;
		foreach (EventScriptBase script in manager.m_ctrlEventScripts)
		{
			if (script != null && match(script)) return true;
		}
		return false;
	}

	/// <summary>
	/// Whether a story tutorial is running.
	/// </summary>
	public static bool IsTutorialPresent()
	{
		return IsRunning(script => script.GetEventScriptType() == EventScriptType.Story);
	}

	public static bool IsTutorialSubEquipment()
	{
		return IsRunning(script => script is EVT_Tuto_SubEquipment);
	}

	/// <summary>
	/// The synthesis story tutorial builds up with the orb item.
	/// </summary>
	public static bool IsTutorialSynthesisOrb()
	{
		return IsRunning(script => script is EVT_TUTORIAL_MENU2);
	}

	public static bool IsTutorialSynthesisPrefix()
	{
		return TutorialProgressionModel.Get().GetFlag(ONLY_ONCE_TUTORIAL.GRANT_PREFIX).During;
	}

	public static List<int> GetTutorialItems()
	{
		return new List<int> { EventTutorialConstants.BuildupMaterialItem, EventTutorialConstants.PrefixMaterialItem, EventTutorialConstants.SynthesisOrbItem };
	}

	/// <summary>
	/// The weapon the equipment tutorial hands the selected character's job category.
	/// </summary>
	public static int GetTutorialSelectItem()
	{
		switch (CharacterInfoExtensions.JobCategory(UserInfoModel.Get().GetSelectedCharacter().JobType()))
		{
			case JOB_CATEGORY.WARRIOR_CATEGORY: return EventTutorialConstants.WarriorSelectItem;
			case JOB_CATEGORY.FIGHTER_CATEGORY: return EventTutorialConstants.FighterSelectItem;
			case JOB_CATEGORY.MAGICIAN_CATEGORY: return EventTutorialConstants.MagicianSelectItem;
		}
		return 0;
	}

	/// <summary>
	/// Master id of the selected character's right-hand weapon (0 when none).
	/// </summary>
	public static int GetEquipWeapon()
	{
		CharacterInfo chara = UserInfoModel.Get().GetSelectedCharacter();
		PossessionItemInfo weapon = ItemInventoryModel.Get().EquipItemList.Find(obj => obj.Info != null && obj.Info.Id == chara.EquipWeaponRight);
		return weapon == null ? 0 : weapon.masterItemID;
	}

	static PossessionItemInfo MakeItemInfo(int master_item_id)
	{
		return new PossessionItemInfo { Info = new ItemInfo { MasterItemCode = master_item_id } };
	}

	public static PossessionItemInfo GetTutorialPrefixMaterialItemInfo()
	{
		return MakeItemInfo(EventTutorialConstants.PrefixMaterialItem);
	}

	public static PossessionItemInfo GetTutorialEvolutionBaseItemInfo()
	{
		return MakeItemInfo(EventTutorialConstants.EvolutionBaseItem);
	}

	public static PossessionItemInfo GetTutorialEvolutionMaterialItemInfo()
	{
		return MakeItemInfo(EventTutorialConstants.EvolutionMaterialItem);
	}

	/// <summary>
	/// The first skill the selected character's job learns (0 for a job without one).
	/// </summary>
	public static uint GetTutorialLearningSkillID()
	{
		switch (UserInfoModel.Get().GetSelectedCharacter().JobType())
		{
			case JOB.SWORDMASTER: return EventTutorialConstants.SwordMasterLearningSkill;
			case JOB.PALADIN: return EventTutorialConstants.PaladinLearningSkill;
			case JOB.MONK: return EventTutorialConstants.MonkLearningSkill;
			case JOB.ASSASSIN: return EventTutorialConstants.AssassinLearningSkill;
			case JOB.WIZARD: return EventTutorialConstants.WizardLearningSkill;
			case JOB.WARLOCK: return EventTutorialConstants.WarlockLearningSkill;
		}
		return 0;
	}

	public static string GetTutorialLearningSkillName()
	{
		SKILL_DATA skill = SkillTableHelper.GetSkillData(GetTutorialLearningSkillID());
		return skill == null ? "" : skill.name;
	}
}
