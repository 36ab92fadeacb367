/*
 * Shows the selected character beside the switchable character of the same job category but a
 * different job code, each in its own info panel. Opening a skill detail from a panel marks skills
 * as stale. Closing the menu then refetches skill info before it opens the equipment top menu and
 * closes this window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;

public class UIJobSwitch : WindowBase
{
	[SerializeField]
	UIJobSwitchCharacterInfo chara1;

	[SerializeField]
	UIJobSwitchCharacterInfo chara2;

	/// <summary>
	/// Set by OnOpenSkillDetail and cleared after ResetSkill refetches, so each marking causes one
	/// fetch.
	/// </summary>
	bool isNeedSkillUpdate { get; set; }

	/// <summary> ウインドウを開く時に </summary>
	public override void Open()
	{
		base.Open();

		chara1.gameObject.SetActive(false);
		chara2.gameObject.SetActive(false);

		Griffon.Models.UserInfoModel.GetSwitchableCharacterInfos((list) =>
		{
			var selected_chara = Griffon.Models.UserInfoModel.Get().GetSelectedCharacter();
			chara1.Open();
			chara1.Setup(selected_chara, this);
			var other_chara = list.Find(obj =>
				obj.JobCategory == selected_chara.JobCategory &&
				obj.JobCode != selected_chara.JobCode);

			chara2.Open();
			chara2.Setup(other_chara, this);
		});

		EventTriggerExtensions.Event_Equip_Enter_JobSwitch(new EventTrigger());
	}

	public override void Close()
	{
		base.Close();
		EventTriggerExtensions.Event_Equip_Exit_JobSwitch(new EventTrigger());
	}


	#region スキルの情報更新まわり

	IEnumerator ResetSkill(System.Action OnComplate)
	{
		if (isNeedSkillUpdate == false)
		{
			if (OnComplate != null)
			{
				OnComplate();
			}
			yield break;
		}

		Griffon.Models.SkillTreeBuildModel.DeleteMyself();
		bool is_finish = false;
		//スキルの再情報を取得
		var task = Griffon.Models.UserInfoModel.GetSkillsInfoAsync(() =>
		{
			is_finish = true;
		});
		NetworkManager.GetInstance().Web.StartTask(task);

		// Polls once per frame until the fetch callback sets is_finish.
		while (is_finish == false)
		{
			yield return null;
		}
		isNeedSkillUpdate = false;//戻ったら再度フェッチしなくていい

		if (OnComplate != null)
		{
			OnComplate();
		}
	}


	#endregion


	void OnCloseMenu()
	{
		StartCoroutine(ResetSkill(() =>
		{
			WindowManager.CreateAndOpen(Window.WindowIndex.EquipmentTopMenu);
			Close();//自分を消す
		}));
	}


	public void OnOpenSkillDetail(Solleren.Griffon.Network.CharacterInfo chara)
	{
		isNeedSkillUpdate = true;//スキルの情報が変わった可能性があるので後で更新
	}
}
