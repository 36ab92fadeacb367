/*
 * Shows a shared monster area's boss, its limit timer and the player's damage progress toward the
 * next bounty item. SetupInfo fills the fixed parts, blanks the progress fields and starts a
 * coroutine that requests SharedMonsterQuestListInfoModel again every updateTime seconds. Each
 * OnChange lands in OnUpdateInfo, which shows the damage, the guild ranking and the next bounty.
 * OnDisable detaches the handler and clears the stored bounty, so the detail button does nothing
 * until new data arrives.
 */
using System.Collections;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using GriffonData;
using Griffon.Models;

public class UIShareMonsterAreaInfo : WindowBase
{
	[UnityEngine.SerializeField] UIMonsterIcon				monsterIcon;
	[UnityEngine.SerializeField] UILabel					getDpLabel;
	[UnityEngine.SerializeField] UILabel					nextBountyDpLabel;
	[UnityEngine.SerializeField] UILabel					inGuildRankingLabel;
	[UnityEngine.SerializeField] UIItemIconRoot				nextBountyItemIcon;
	[UnityEngine.SerializeField] UILabel					bossNameLabel;
	[UnityEngine.SerializeField] UIShareMonsterAreaLimitTimer	shareMonsterLimitTimer;
	[UnityEngine.SerializeField] UISprite					areaAttributeSprite;
	[UnityEngine.SerializeField] UIQuestAreaIcon			areaIcon;
	[UnityEngine.SerializeField] UnityEngine.GameObject 	endBountyItemObject;

	/// <summary>
	/// Seconds between refresh requests.
	/// </summary>
	[UnityEngine.SerializeField] float						updateTime = 60f;

	QuestAreaIdentifier AreaId
	{
		set;
		get;
	}
	SharedMonsterDamageRewardTableInfo nextBountyInfo
	{
		set;
		get;
	}

	public void Open(QuestAreaIdentifier areaId)
	{
		WindowBase.OpenWnd(this);

		SetupInfo(areaId);
	}
	
	IEnumerator UpdateCoroutine()
	{
		SharedMonsterQuestListInfoModel model = SharedMonsterQuestListInfoModel.Get();

		// Removing the handler before adding it keeps a repeated start from registering it twice.
		model.OnChange -= OnUpdateInfo;
		model.OnChange += OnUpdateInfo;

		while(true)
		{
			model.Request();

			yield return new UnityEngine.WaitForSeconds(updateTime);
		}	
	}
	
	protected override void OnDisable()
	{
		base.OnDisable();
		SharedMonsterQuestListInfoModel.Get().OnChange -= OnUpdateInfo;
		nextBountyInfo = null;
	}

	void SetupInfo(QuestAreaIdentifier areaId)
	{
		this.AreaId = areaId;

		AreaParam areaParam = QuestAreaParamManager.FindAreaParam(areaId);
		// An unknown area leaves the window open but unfilled and starts no refresh.
		if(areaParam == null)
		{
			return;
		}
		MOB_DATA bossMobData = MobTableHelper.GetMobData(areaParam.masterData.bossMonsterID);
		
		areaIcon.SetAreaIcon(areaParam);
		areaAttributeSprite.spriteName = Game.NewResources.ResourcesManager.GetAttributeSpriteName(areaParam.masterData.attribute);
		
		shareMonsterLimitTimer.Open(this.AreaId);
		
		bossNameLabel.text = bossMobData != null ? bossMobData.name : string.Empty;
		// A missing boss record passes id 0, which UIMonsterIcon treats as no picture.
		monsterIcon.SetupPicture(bossMobData != null ? bossMobData.iconID : 0);
		inGuildRankingLabel.text = string.Format(StringTableHelper.GetStringData(65u, 58u) , 100);
		getDpLabel.text = string.Empty;
		inGuildRankingLabel.text = string.Empty;
		nextBountyDpLabel.text = string.Empty;
		nextBountyItemIcon.SetIconActivate(false);

		this.endBountyItemObject.SetActive(false);
		
		StartCoroutine(UpdateCoroutine());
	}
	
	void OnUpdateInfo(SharedMonsterQuestListInfoModel model)
	{
		getDpLabel.text = model.Damage.ToString();

		inGuildRankingLabel.text = string.Format(StringTableHelper.GetStringData(65u, 58u) , model.Ranking);

		SharedMonsterDamageRewardTableAreaInfo areaInfo = SharedMonsterDamageRewardTableHelper.GetSharedMonsterDamageRewardTableAreaInfo(this.AreaId);
		if(areaInfo == null)
		{
			return;
		}

		// Chosen from the area's reward table by the current damage total.
		nextBountyInfo = SharedMonsterDamageRewardTableHelper.GetNextBountyItem(areaInfo, model.Damage);
		if(nextBountyInfo == null)
		{
			// 全部箱もらったよ
			nextBountyDpLabel.text = "-";
			this.endBountyItemObject.SetActive(true);
		}
		else
		{
			nextBountyItemIcon.SetIconActivate(true);
			nextBountyDpLabel.text = nextBountyInfo.damage.ToString();

			// Equipment and stacked items get an icon; other item types leave the icon as it was
			// previously set.
			switch(nextBountyInfo.itemType)
			{
			case ITEM_TYPE.EQUIPMENT:
				nextBountyItemIcon.SetItem(EquipmentItemTableHelper.GetEquipItem(nextBountyInfo.itemCode));
				break;
			case ITEM_TYPE.STACKED:
				nextBountyItemIcon.SetStackItem(StackedItemTableHelper.GetStackItem(nextBountyInfo.itemCode).Icon);
				break;
			default:
				break;
			}
		}
	}

	private void Btn_ClickSummary()
	{		
		WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.ShareMonster));
	}
	
	private void Btn_BountyItemDetail()
	{
		// There is nothing to show until an update has found a next bounty.
		if(nextBountyInfo == null)
		{
			return;
		}

		WindowManager.PerformedToCreateAndWindow<UIItemDetail>(
			window => {
				// Uses the same item type split as OnUpdateInfo; other types leave the detail
				// window opened without content.
				switch(nextBountyInfo.itemType)
				{
				case ITEM_TYPE.EQUIPMENT:
					window.Open(EquipmentItemTableHelper.GetEquipItem(nextBountyInfo.itemCode));
					break;
				case ITEM_TYPE.STACKED:
					window.Open(StackedItemTableHelper.GetStackItem(nextBountyInfo.itemCode));
					break;
				default:
					break;
				}
			}
			, Window.WindowIndex.ItemDetail
		);
	}
}
