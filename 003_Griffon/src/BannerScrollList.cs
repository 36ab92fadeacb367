/*
 * Shows the banners that a per-scene BannerModel reports as in session in a horizontally scrolling
 * list, stepped by arrow buttons or automatically on a timer. Enabling subscribes to the model's
 * change event and either sends the first request or refreshes it. Each change rebuilds the item
 * objects, re-sorts itemList into data order and sets the arrows' visibility. Arrow clicks and the
 * timer both centre the neighbour of the currently centred item, wrapping at either end, and reset
 * the timer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Griffon.Models;

/// <summary>
/// バナー左右スクロールリスト.
/// </summary>
public class BannerScrollList : GriffonBehaviour
{
	[SerializeField] private GameButton leftArrow;   /// バナー左送り.
	[SerializeField] private GameButton rightArrow;  /// バナー右送り.
	[SerializeField] private UIDraggablePanelScroller scroller;   /// バナースクローラ.
	[SerializeField] private UILineUp itemRoot;  /// バナーアイテム配置オブジェクト.
	[SerializeField] private GameObject itemPrefab;  /// バナーアイテム雛形.
	[SerializeField] private SCENE bannerScene;   /// バナー表示箇所指定.
	[SerializeField] private float autoChangeTimePitch = 3f; /// 自動切り替え間隔.
	[SerializeField] private bool autoChangeRightArrow = true;   /// 自動切り替え右回りON/OFF.
	
	/// <summary>
	/// Kept sorted by m_listIndex after each rebuild so that neighbour lookups follow the data
	/// order.
	/// </summary>
	private List<UILineUpItem> itemList = new List<UILineUpItem>();
	private UIExCenterOnChild centerOnChild;
	/// <summary>
	/// Seconds since the last step or rebuild; cleared by both arrow handlers and by UpdateBanners.
	/// </summary>
	private float bannerChangeTime;
	
	/// <summary>
	/// Holds the first Request result; while false, each enable requests again instead of
	/// refreshing.
	/// </summary>
	private bool updated { get; set; }
	
	private void Awake()
	{
		UpdateArrowsStatus(0);	// 左右ボタン初期化.
	}
	
	private void OnEnable()
	{
		if (centerOnChild == null)
		{
			centerOnChild = GetComponentInChildren<UIExCenterOnChild>();
		}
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
	
	// Update.
	private void Update()
	{
		UpdateAutoBannerChage();
	}
	
	/// バナーリスト更新.
	private void UpdateBanners(List<BannerModelInfo> infos)
	{
		if (infos == null || infos.Count <= 0)
		{
			// バナーが０件のときは非表示にする.
			scroller.gameObject.SetActive(false);
			return;
		}
		
		scroller.gameObject.SetActive(true);
		
		// バナーリストに足りない要素を追加する.
		var insAmount = infos.Count - itemList.Count;
		for (var i = 0; i < insAmount; i++)
		{
			var itemObj = BannerItem.CreateItem(itemPrefab, itemRoot.gameObject);
			itemList.Add(itemObj.GetComponent<UILineUpItem>());
		}

		// バナーリストにデータを流し込む.
		var bannerItems = itemRoot.GetComponentsInChildren<BannerItem>();
		for (int i = 0; i < bannerItems.Length; i++)
		{
			UILineUpItem item = bannerItems[i].GetComponent<UILineUpItem>();
			// Children past the data count are dropped from itemList and destroyed, e.g. the
			// fourth and fifth of five items when three banners arrive.
			if (i >= infos.Count)
			{
				// 余ったバナーは破棄する.
				itemList.Remove(item);
				// Detached first because Destroy only takes effect later in the frame, so the item
				// is no longer under itemRoot when Reposition runs below.
				item.transform.parent = null;
				Destroy(item.gameObject);
				continue;
			}
			bannerItems[i].Setup(infos[i]);
			item.m_listIndex = i;
		}

		// バナーリストを整列させる.
		itemRoot.Reposition();
		
		Comparison<UILineUpItem> comp = (x, y) => {
			return x.m_listIndex - y.m_listIndex;
		};
		itemList.Sort(comp);
		
		bannerChangeTime = 0f;
	}
	
	/// 左右ボタンの表示非表示を反映させる.
	private void UpdateArrowsStatus(int count)
	{
		// 表示切替.
		var state = count > 1;
		if(leftArrow != null)
		{
			leftArrow.gameObject.SetActive(state);
			leftArrow.SetButtonLock(!state);
		}
		if(rightArrow != null)
		{
			rightArrow.gameObject.SetActive(state);
			rightArrow.SetButtonLock(!state);
		}
	}
	
	// センターに居るアイテムを取得する.
	private UILineUpItem GetCenterItem()
	{
		var tm = centerOnChild.GetClosestCenterChild();
		if(tm == null)
		{
			return null;
		}
		return itemList.Find(obj => obj.gameObject.Equals(tm.gameObject) );
	}
	
	// 指定アイテムの一つ前にあるアイテムを取得する.
	private UILineUpItem GetPrevItem(UILineUpItem item)
	{
		if(itemList.Count == 0)
		{
			return null;
		}
		// IndexOf gives -1 for a null or unknown item, so the decrement falls back to the last
		// item.
		var index = itemList.IndexOf(item);
		index--;
		if(index < 0)
		{
			index = itemList.Count - 1;
		}
		return itemList[index];
	}
	
	// 指定アイテムの一つ後にあるアイテムを取得する.
	private UILineUpItem GetNextItem(UILineUpItem item)
	{
		if(itemList.Count == 0)
		{
			return null;
		}
		var index = itemList.IndexOf(item);
		index++;
		// With -1 from IndexOf the increment gives 0, so a null or unknown centre moves to the
		// first item.
		if(itemList.Count <= index)
		{
			index = 0;
		}
		return itemList[index];
	}
	
	/// 情報更新を受信.
	private void OnChangeModel(BannerModel model)
	{
		var infos = model.GetInSessionBanners();
		UpdateBanners(infos);
		UpdateArrowsStatus(infos.Count);
	}
	
	/// 左矢印クリック.
	private void OnClickLeftArrow()
	{
		CenterItem(GetPrevItem(GetCenterItem()));
		bannerChangeTime = 0f;
	}

	/// 右矢印クリック.
	private void OnClickRightArrow()
	{
		CenterItem(GetNextItem(GetCenterItem()));
		bannerChangeTime = 0f;
	}

	/// 指定バナーを中心に持ってくる
	private void CenterItem(UILineUpItem nextCenterItem)
	{
		if(nextCenterItem != null)
		{
			centerOnChild.CenterChild(nextCenterItem.transform);
		}
	}
	
	/// バナー自動切り替え更新
	private void UpdateAutoBannerChage()
	{
		bannerChangeTime += Time.deltaTime;
		// Once more than autoChangeTimePitch seconds pass (3 by default), one step is taken in the
		// configured direction, and the handler resets the timer.
		if(autoChangeTimePitch < bannerChangeTime)
		{
			if(autoChangeRightArrow)
			{
				OnClickRightArrow();
			}
			else
			{
				OnClickLeftArrow();
			}
		}
	}
}
