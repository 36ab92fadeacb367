/*
 * Switches the shared monster shortcut between an open-session view and a closed view from
 * SharedMonsterCampaignTimeModel updates. During a session it shows the highest-ranked unlocked
 * shared monster with its remaining HP, or placeholders when none is unlocked, and runs the limit
 * timer. Otherwise it shows the next start date and hour with the area boss and stops the timer. A
 * Default area id closes everything.
 */
using System;
using System.Collections.Generic;
using GriffonData;
using Solleren.Griffon.Quest;
using Griffon.Models;

public class UIShareMonsterAreaShortcut : UIShareMonsterShortcut
{
	// 封鎖解除されていない時に表示する
	[UnityEngine.SerializeField] WindowBase					closeShareMonsterWnd;

	[UnityEngine.SerializeField] UIMonsterIcon				nextMonsterIcon;
	[UnityEngine.SerializeField] UILabel					openMonsterNameLabel;
	[UnityEngine.SerializeField] UILabel					nextMonsterNameLabel;
	[UnityEngine.SerializeField] UISprite					openMonsterAttributeSprite;
	[UnityEngine.SerializeField] UISprite					nextMonsterAttributeSprite;
	[UnityEngine.SerializeField] UIFilledGauge				hpGauge;
	[UnityEngine.SerializeField] UILabel					hpLabel;
	[UnityEngine.SerializeField] UILabel					nextMonthLabel;
	[UnityEngine.SerializeField] UILabel					nextTimeLabel;

	/// <summary>
	/// Closes the closed-session window before the base close.
	/// </summary>
	protected override void AllClose()
	{
		WindowBase.CloseWnd(closeShareMonsterWnd);
		base.AllClose();
	}

	protected override void UpdateShareMonsterInfo(SharedMonsterCampaignTimeModel model)
	{
		// The id is stored before the Default check, so AreaId is Default as well while everything
		// is closed.
		this.AreaId = model.AreaId;

		if(model.AreaId == GriffonData.QuestAreaIdentifier.Default)
		{
			AllClose();
			return;
		}

		AreaParam areaParam = QuestAreaParamManager.FindAreaParam(this.AreaId);

		if(model.IsSession())
		{
			// 開催中は共有モンスターが出現してるか確認する
			
			List<QuestParam> unlockedHunting = GetUnlockAreaQuestList(areaParam);

			// With no unlocked quest, placeholders are shown: a full gauge, the same string table
			// text in the HP and name labels, and the empty icon id.
			if(unlockedHunting.Count == 0)
			{
				WindowBase.OpenWnd(openShareMonsterWnd);
				WindowBase.CloseWnd(closeShareMonsterWnd);

				StartUpdateLimitTimer();

				this.hpGauge.NowValue = this.hpGauge.MaxValue = 100;
				this.hpLabel.text = StringTableHelper.GetStringData(65u , 65u);
				openMonsterNameLabel.text = StringTableHelper.GetStringData(65u , 65u);
				openMonsterAttributeSprite.spriteName = Game.NewResources.ResourcesManager.GetAttributeSpriteName(areaParam.masterData.attribute);
				openMonsterIcon.SetupPicture(EmptyIconID);
			}
			else
			{	
				// 最高ランクの共有モンスターを選択する
				unlockedHunting.Sort((x,y)=> {return y.id.code - x.id.code;});
				
				// areaIdが開放されてる条件にかかってる時点でBossInfoが存在しない時はありえない
				QuestParam selectedQuestParam = unlockedHunting[0];

				MOB_DATA sharedMonsterData = MobTableHelper.GetMobData((uint)selectedQuestParam._masterData.sharedMonsterId);	
				StartUpdateLimitTimer();

				WindowBase.OpenWnd(openShareMonsterWnd);
				WindowBase.CloseWnd(closeShareMonsterWnd);
			
				int hpRatio = 0;
				if(selectedQuestParam._serverData != null)
				{
					// Server data with no ratio reads as 100 percent; no server data at all leaves
					// 0.
					hpRatio = selectedQuestParam._serverData.RemainingHpRatio.HasValue ? selectedQuestParam._serverData.RemainingHpRatio.Value : 100;
				}
				hpLabel.text = string.Format(StringTableHelper.GetStringData(65u , 5u), hpRatio);
				hpGauge.MaxValue = 100;
				hpGauge.NowValue = hpRatio;
				openMonsterNameLabel.text = sharedMonsterData != null ? sharedMonsterData.name : string.Empty;
				openMonsterAttributeSprite.spriteName = Game.NewResources.ResourcesManager.GetAttributeSpriteName(areaParam.masterData.attribute);
				openMonsterIcon.SetupPicture( sharedMonsterData != null ? sharedMonsterData.iconID : 0);
			}
		}
		else
		{
			MOB_DATA bossMobData = MobTableHelper.GetMobData(areaParam.masterData.bossMonsterID);
			
			WindowBase.OpenWnd(closeShareMonsterWnd);
			WindowBase.CloseWnd(openShareMonsterWnd);

			// Month and day go into one format and the start hour into another, both taken from
			// BeginAt.
			nextMonthLabel.text = string.Format(StringTableHelper.GetStringData(65u , 53u), model.BeginAt.Month, model.BeginAt.Day);
			nextTimeLabel.text = string.Format(StringTableHelper.GetStringData(65u , 54u), model.BeginAt.Hour);
			nextMonsterNameLabel.text = bossMobData != null ? bossMobData.name : string.Empty;
			nextMonsterAttributeSprite.spriteName = Game.NewResources.ResourcesManager.GetAttributeSpriteName(areaParam.masterData.attribute);
			nextMonsterIcon.SetupPicture(bossMobData != null ? bossMobData.iconID : 0);

			StopUpdateLimitTimer();
		}
	}
	
	void Btn_CloseClick()
	{		
		// Opens the shared monster web page.
		WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.ShareMonster));
	}
}
