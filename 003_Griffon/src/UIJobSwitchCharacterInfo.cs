/*
 * Shows one character on the job switch screen: its status, a 3D preview model created half a
 * second after setup, and a switch button. The button is locked when this character's job type
 * matches the selected character's. The skill button refetches this character's skill info, opens
 * skill settings with a callback that returns to job switch, and tells the parent to refresh
 * skills later.
 */
using UnityEngine;
using System.Collections;
using Griffon.Models;
using Solleren.Griffon.Network;

public class UIJobSwitchCharacterInfo : WindowBase
{
	[SerializeField]
	GameObject viewModelParent;
	[SerializeField]
	StatusDetail charaStatus;

	[SerializeField]
	GameButton switchButton;

	[SerializeField]
	UILabel switchButtonLabel;


	GameObject viewModel;

	Solleren.Griffon.Network.CharacterInfo TargetInfo { get; set; }

	/// <summary> ウインドウを開く時に </summary>
	public override void Open()
	{
		base.Open();
	}

	/// <summary> 閉じる時に </summary>
	public override void Close()
	{
		UnityEngine.Object.Destroy(viewModel);
		base.Close();
	}

	/// <summary>
	/// Blocks a new model load while one is under way; Setup resets it, CreateCharacterModel sets
	/// it, and the load callback clears it.
	/// </summary>
	bool isModelLoadingNow = false;
	PreviewModelData viewData = new PreviewModelData();

	UIJobSwitch ParentUI { get; set; }

	public void Setup(Solleren.Griffon.Network.CharacterInfo chara, UIJobSwitch parent)
	{
		isModelLoadingNow = false;
		this.TargetInfo = chara;

		ParentUI = parent;

		charaStatus.SetParameters(chara);

		StartCoroutine(DelayCreateCharacterModel());

		switchButton.SetButtonLock(UserInfoModel.Get().GetSelectedCharacter().JobType() == chara.JobType());
		switchButtonLabel.text = string.Format(StringTableHelper.GetStringData(45u, 72u), MemberInfoModel.GetJobName(chara.JobType()));
	}

	IEnumerator DelayCreateCharacterModel()
	{
		// Skips creating a model while a load is running.
		if (isModelLoadingNow)
		{
			yield break;
		}
		yield return new WaitForSeconds(0.5f);
		CreateCharacterModel();
	}

	void CreateCharacterModel( uint? showFlags = null)
	{
		isModelLoadingNow = true;
		GameObject.Destroy( viewModel ) ;
		
		Solleren.Griffon.Network.CharacterInfo info = TargetInfo;
		
		if( ! showFlags.HasValue)
		{
			// Without explicit flags, the character's own toggleable equipment setting is used.
			showFlags = (uint)info.ShowToggleableEquipment;
		}

		// The flags are applied to the CharacterInfo only around the SetCharacterInfo call, and
		// the previous value is then restored, so the info keeps its own setting afterwards.
		int tempShowFlags = info.ShowToggleableEquipment;
		info.ShowToggleableEquipment = (int)showFlags.Value;
		viewData.SetCharacterInfo(info);
		info.ShowToggleableEquipment = tempShowFlags;

		uint jobCode = (uint)info.JobCode;

		// The model is loaded only while this panel is open; otherwise the flag is cleared at
		// once.
		if (IsOpen())
		{
			StartCoroutine(CharacterInfoWindow.setupViewModel(viewModelParent, jobCode, viewData, (model) =>
			{
				viewModel = model;
				isModelLoadingNow = false;
			}));
		}
		else
		{
			isModelLoadingNow = false;
		}
	}

	void OnOpenEquipDetail()
	{
	}

	void OnOpenSkillDetail()
	{
		StartCoroutine(SetupSkill(() =>
		{
			WindowManager.PerformedToCreateAndWindow<UISkill>((window) =>
			{
				window.SetupModel(TargetInfo, false, () =>
				{
					//元のウインドウに戻る
					WindowManager.Close(Window.WindowIndex.SkillSetting);
					WindowManager.Open(Window.WindowIndex.JobSwitch);
				});
				WindowBase.OpenWnd(window);
			}, Window.WindowIndex.SkillSetting);

			// JobSwitch closes after the skill window request, and the parent is told so that it
			// refetches skills when the menu later closes.
			WindowManager.Close(Window.WindowIndex.JobSwitch);

			if (ParentUI != null)
			{
				ParentUI.OnOpenSkillDetail(TargetInfo);
			}
		}));
	}

	IEnumerator SetupSkill(System.Action OnComplate)
	{
		bool is_finish = false;

		//ここで情報をもう一度取得しておきます
		SkillTreeBuildModel.DeleteMyself();
		// Any cached skill tree is dropped and this character becomes the skill tree target before
		// its skills are fetched by character id and job code.
		SkillTreeBuildModel.SkillTreeTarget = TargetInfo;
		var task = UserInfoModel.GetSkillsInfoAsync(TargetInfo.Id, TargetInfo.JobCode, () =>
		{
			is_finish = true;
		});
		NetworkManager.GetInstance().Web.StartTask(task);

		while (is_finish == false)
		{
			yield return null;
		}

		if (OnComplate != null)
		{
			OnComplate();
		}
	}

	void OnJobSwitch()
	{
		var job_name = MemberInfoModel.GetJobName(TargetInfo.JobType());

		CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(66u, 0u), job_name), () =>
		{
			UserInfoModel.Get().SwitchJob(TargetInfo.JobType(), () =>
			{
				CommonDialog.Open_Ok(string.Format(StringTableHelper.GetStringData(66u, 100u), job_name), null);
				GameMainObject.GoToHomeTop();
				WindowManager.Close(Window.WindowIndex.JobSwitch);
			});
		}, () =>
		{
		});
	}
}
