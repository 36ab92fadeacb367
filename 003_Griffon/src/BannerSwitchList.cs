/*
 * Shows one banner at a time from the in-session banners of a per-scene BannerModel, choosing it
 * at random and keeping that choice until a reset period has passed. Each model change rebuilds
 * the BannerItem objects to match the data, then redraws. The next button steps to the following
 * banner with wrap-around.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Griffon.Models;

/// <summary>
/// バナー切り替えリスト.
/// </summary>
public class BannerSwitchList : GriffonBehaviour
{
	[SerializeField] private GameButton nextButton;		/// 次送りボタン
	[SerializeField] private GameObject nextPageObject;	/// 次送りボタンページ側挙動用
	[SerializeField] private GameObject itemRoot;		/// バナーアイテム配置オブジェクト.
	[SerializeField] private GameObject itemPrefab;		/// バナーアイテム雛形.
	[SerializeField] private SCENE bannerScene;			/// バナー表示箇所指定.
	[SerializeField] private int randomResetTimePitchH = 2;	/// ランダム抽選リセット期間.
	[SerializeField] private int randomResetTimePitchM;	/// ランダム抽選リセット期間.
	[SerializeField] private int randomResetTimePitchS;	/// ランダム抽選リセット期間.

	private List<BannerItem> bannerList = new List<BannerItem>();

	/// <summary>
	/// Position in bannerList of the only banner left active; brought back under the list count
	/// after every rebuild.
	/// </summary>
	private int index = 0;
	/// <summary>
	/// Earliest time a new random pick is allowed; starting at MinValue makes the first display
	/// always pick.
	/// </summary>
	private DateTime randomRequestTime = DateTime.MinValue;
	
	private bool updated { get; set; }
	
	private void Awake()
	{
		SetNextButton(false);
	}
	
	private void OnEnable()
	{
		var model = BannerModel.Get(bannerScene);
		model.OnChange += OnChangeModel;
		if (!updated)
		{
			// APIにコールを投げる.
			updated = model.Request();
		}
		else
		{
			// 情報更新.
			model.Refresh();
		}
	}
	
	private void OnDisable()
	{
		BannerModel.Get(bannerScene).OnChange -= OnChangeModel;
	}
	
	/// バナーリスト更新.
	private void UpdateBanners(List<BannerModelInfo> infos)
	{
		if (infos == null || infos.Count <= 0)
		{
			// バナーが０件のときは次送りボタンを非表示にする.
			SetNextButton(false);
			for (int i = 0; i < bannerList.Count; i++)
			{
				bannerList[i].gameObject.SetActive(false);
			}
			return;
		}
		// The next button appears only when there is a second banner to switch to.
		SetNextButton(1 < infos.Count);

		// バナーリストに足りない要素を追加する.
		var insAmount = infos.Count - bannerList.Count;
		for (var i = 0; i < insAmount; i++)
		{
			var itemObj = BannerItem.CreateItem(itemPrefab, itemRoot);
			bannerList.Add(itemObj.GetComponent<BannerItem>());
		}

		// バナーリストにデータを流し込む.
		for (int i = 0; i < bannerList.Count && i < infos.Count; i++)
		{
			bannerList[i].Setup(infos[i]);
		}

		// Remove items that no longer have data.
		for (int i = bannerList.Count - 1; i >= infos.Count; i--)
		{
			UnityEngine.Object.Destroy(bannerList[i].gameObject);
			bannerList.RemoveAt(i);
		}
		if (bannerList.Count <= index)
		{
			index = 0;
		}

		// 表示を整理.
		UpdateDisplay();
	}

	/// 表示バナーの更新.
	private void UpdateDisplay()
	{
		if(bannerList.Count <= 0)
		{
			return;
		}
		// ランダム抽選のリセット時間を決定.
		if(randomRequestTime <= DateTime.Now)
		{
			randomRequestTime = DateTime.Now;
			randomRequestTime = randomRequestTime.Add(new TimeSpan(randomResetTimePitchH, randomResetTimePitchM, randomResetTimePitchS));
			index = UnityEngine.Random.Range(0, bannerList.Count);
		}
		// ランダム要素以外を非表示にする.
		for(int i = 0; i < bannerList.Count; i++)
		{
			bannerList[i].gameObject.SetActive(index == i);
		}
	}
	
	/// 情報更新を受信.
	private void OnChangeModel(BannerModel model)
	{
		var infos = model.GetInSessionBanners();
		UpdateBanners(infos);
	}
	
	/// 次送りボタンを表示する.
	private void SetNextButton(bool active)
	{
		if (nextButton != null)
		{
			nextButton.gameObject.SetActive(active);
		}
		if (nextPageObject != null)
		{
			nextPageObject.SetActive(active);
		}
	}

	/// 次送りボタンクリック.
	private void OnClickNext()
	{
		if(0 < bannerList.Count)
		{
			// Pre-increment with wrap, so with three banners index 2 becomes 0; UpdateDisplay may
			// still replace it with a random pick if the reset time has passed.
			if(bannerList.Count <= ++index)
			{
				index = 0;
			}
		}
		UpdateDisplay();
	}
}
