/*
 * Fills the loading screen on open with either an event banner or a randomly chosen loading
 * picture, plus a random tip. The tip's string-table category depends on whether a battle scene
 * exists, on the PvP mode and on the tutorial stage. The sprite animation runs only between Open
 * and Close.
 */
using UnityEngine;
using System.Collections.Generic;

public class Loading : WindowBase
{
	enum TipsCategory
	{
		Default = 73,
		Pvp = 74,
		Beginner = 78
	}

	[SerializeField]
	SpriteFrameAnimation anim;
	[SerializeField]
	UILoadingImage image;
	[SerializeField]
	UILabel tips;
	[SerializeField]
	List<int> loadingImageIds;
	[SerializeField]
	BannerSwitchList eventBanner;

	/// <summary>
	/// Percent chance, compared with Random.Range(0, 100), of showing the banner instead of a
	/// picture; with 50, the values 0 to 49 give the banner. It applies only when a session token
	/// exists.
	/// </summary>
	[SerializeField]
	int rateOfBanner = 50;

	TipsCategory GetTipsCategory()
	{
		var category = TipsCategory.Default;
		if (MonoInstance<BattleScene>.isValid())
		{
			if (GameMainObject.GetInstance().IsPvPStyleMode)
			{
				category = TipsCategory.Pvp;
			}
		}
		else
		{
			if (EventScriptTutorial.IsReleasedVsMenu() == false)
			{
				category = TipsCategory.Beginner;
			}
		}

		return category;
	}

	public override void Open()
	{
		base.Open();

		if (eventBanner != null && string.IsNullOrEmpty(Griffon.Models.AccountModel.Get().SessionToken) == false && UnityEngine.Random.Range(0, 100) < rateOfBanner)
		{
			eventBanner.gameObject.SetActive(true);
			if (image != null)
			{
				image.gameObject.SetActive(false);
			}
		}
		else
		{
			if (image != null && loadingImageIds != null && 0 < loadingImageIds.Count)
			{
				image.gameObject.SetActive(true);
				var index = Random.Range(0, loadingImageIds.Count);
				image.SetupPicture(loadingImageIds[index]);
			}
			if (eventBanner != null)
			{
				eventBanner.gameObject.SetActive(false);
			}
		}

		if (tips != null)
		{
			var category = GetTipsCategory();

			var dic = StringTableHelper.GetCategoryList((uint)category);
			if (dic != null && dic.Count > 0)
			{
				// Tips表示
				int tipsIndex = UnityEngine.Random.Range(0, dic.Count);
				var enumer = dic.GetEnumerator();
				// The enumerator starts before the first entry, so tipsIndex + 1 MoveNext calls
				// land on entry tipsIndex; for example, index 0 needs one call.
				for (int i = 0; i <= tipsIndex; i++)
				{
					enumer.MoveNext();
				}
				tips.text = enumer.Current.Value;
			}
			else
			{
				tips.text = string.Empty;
			}
		}

		anim.enabled = true;
	}

	public override void Close()
	{
		base.Close();
		anim.enabled = false;
	}
}
