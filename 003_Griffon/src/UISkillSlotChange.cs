/*
 * Window that lists the skill slots of SkillTreeBuildModel.Myself and reports which slot the
 * player clicks. Setup stores the selection callback and fills each slot view. The views are
 * refilled whenever the model raises OnChangeAll, through a subscription held from Start until
 * OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon;
using Griffon.Models;

public class UISkillSlotChange : WindowBase
{
	//------------------------------------------------------
	//プロパティ

	[SerializeField]
	private List<UISkillSlotSet> SkillSlots = null;

	System.Action<int> selectAction;

    //------------------------------------------------------

    void Start()
    {
		// The handler is removed in OnDestroy so the model does not keep calling a destroyed
		// window.
		SkillTreeBuildModel.Myself.OnChangeAll += OnUpdateSkill;
	}

	void OnDestroy()
	{
		SkillTreeBuildModel.Myself.OnChangeAll -= OnUpdateSkill;
	}

	//------------------------------------------------------
	//事前にコールしてください

	public void Setup(System.Action<int> _selectAction)
	{
		selectAction = _selectAction;

		UpdateSlot();
	}

	void UpdateSlot()
	{
		SkillTreeBuildModel buildModel = SkillTreeBuildModel.Myself;
		BuildupSkillNode[] skillslot;
		skillslot = buildModel.SkillSlot;

		int idx = 0;
		// View i is paired with skillslot[i], so the model's array needs at least as many entries
		// as SkillSlots.
		foreach(var Slot in SkillSlots)
		{
			Slot.Setup(skillslot[idx]);
			idx++;
		}
	}

	public override void Open()
	{
		base.Open();
		// BroadcastMessage calls OnOpen on this object and its children; for example, each
		// UISkillSlotSet refreshes its visibility.
		BroadcastMessage("OnOpen");
	}

    protected override void Opened()
    {
        base.Opened();
        EventTriggerExtensions.Event_Skill_Enter_ButtonSet(new EventTrigger());//チュートリアル条件用
    }

	public override void Close()
	{
		base.Close();
        EventTriggerExtensions.Event_Skill_Exit_ButtonSet(new EventTrigger());//チュートリアル条件用
	}

	//----- button callbacks -----
	void OnClickSlot(int index)
	{
		// Indices are zero-based, so OnClickSlot1 passes 0. Setup must have supplied selectAction
		// before any click.
		selectAction(index);
	}
	void OnClickSlot1()
	{
		OnClickSlot(0);
	}
	void OnClickSlot2()
	{
		OnClickSlot(1);
	}
	void OnClickSlot3()
	{
		OnClickSlot(2);
	}
	void OnClickSlot4()
	{
		OnClickSlot(3);
	}
	void OnClickClose()
	{
		Close();
	}

	void OnClickOutside()
	{
		Close();
	}
	
	void OnUpdateSkill(SkillTreeBuildModel model)
	{
		UpdateSlot();
	}
}
