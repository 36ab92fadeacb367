/*
 * Drives the battle result screen that reveals bounty and dropped items for either a quest or a
 * PvP result. SetupModel loads the lists and locks every button, and Opened starts
 * ResultUIRendition. That coroutine plays the bounty effect and icons, then the drop effect
 * (quests only), then opens the drop boxes page by page through TreasureBoxRoot, shows the
 * overflow dialog when flagged, and finally unlocks the close, sale and page buttons. A tap sets
 * isRequestClose, which each stage reads to cut its animation short. The sale buttons hand
 * matching dropped equipment to a UIBtlResultItemSale window and keep the close buttons locked
 * until it reports back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Griffon.mission_protocol;

public class UIBtlResultTreasureBox : WindowBase
{
	[SerializeField]
	private int questBountyGetEffectID = 0;

	[SerializeField]
	private int pvpBountyGetEffectID = 0;

	[SerializeField]
	private int dropGetEffectID = 0;

	[SerializeField]
	private UIBtlResultTreasureBoxRoot TreasureBoxRoot = null;

	[SerializeField]
	private UIBtlResultBountyItemRoot BountyItemIconRoot = null;

	[SerializeField]
	private UIBtlResultRareItemInfo RareItemInformation = null;

	[SerializeField]
	private GameButton	CloseButton = null;

	[SerializeField]
	private GameButton	LeftButton = null;

	[SerializeField]
	private GameButton	RightButton = null;

	[SerializeField]
	private GameObject	PageButtonObject = null;

	[SerializeField]
	private TweenAlpha	LeftButtonTweenAlpha = null;

	[SerializeField]
	private TweenAlpha	RightButtonTweenAlpha = null;

	[SerializeField]
	private GameButton	NormalSaleButton = null;

	[SerializeField]
	private GameButton	RareSaleButton = null;

	/// <summary>
	/// Set by a tap through CallbackTouch and cleared by EnableTapToSkip; the rendition loops poll
	/// it to skip or force-quit the current stage.
	/// </summary>
	private bool isRequestClose = false;
	private EffectRootController effectRoot;
	private EffectOwner effectOwner = new EffectOwner();

	private bool isBountyItemEexist = false;
	private bool isDropItemEexist = false;
	private bool isOverflow = false;
	private bool isQuestResult = false;
	private int currentPage = 0;
	/// <summary>
	/// Number of drop items per TreasureBoxRoot page; 23 items make pages of 10, 10 and 3.
	/// </summary>
	private int pageSize = 10;
	/// <summary>
	/// Never null after SetupModel, which substitutes an empty list, so paging and the sale checks
	/// can read it directly.
	/// </summary>
	private List<Griffon.Models.ResultBaseModel.ResultItem>	dropItemList;
	private List<equip_item_struct>				saleItems;
	/// <summary>
	/// Holds the sale window created by SaleDropItem while it is in use and is cleared once it
	/// closes, so Close only closes a live one.
	/// </summary>
	private UIBtlResultItemSale				itemSaleWindow;

	/// <summary>
	/// Page buttons start locked; UpdatePageButtons unlocks them once a page change shows there is
	/// another page in that direction.
	/// </summary>
	private void Start()
	{
		LeftButton.SetButtonLock(true);
		RightButton.SetButtonLock(true);

		effectRoot = EffectRootController.FindEffectRoot();
	}

	private void OnDestroy()
	{
		effectOwner.Dispose();
	}

	/// <summary>
	/// Quest results use the quest bounty effect and also play the drop effect in
	/// ResultUIRendition.
	/// </summary>
	public void SetupModel(Griffon.Models.QuestResultModel model)
	{
		dropItemList = model.DropItemList;
		isQuestResult = true;
		SetupModel(model.DropItemList, model.BountyItemList, model.IsItemOverflow);
	}

	/// <summary>
	/// PvP results use the PvP bounty effect and reveal drops without the drop effect.
	/// </summary>
	public void SetupModel(Griffon.Models.PvPMatchResultModel model)
	{
		dropItemList = model.DropItemList;
		isQuestResult = false;
		SetupModel(model.DropItemList, model.BountyItemList, model.IsItemOverflow);
	}

	/// <summary>
	/// Shows the first page with no startup state and locks close, sale and item-detail input until
	/// ResultUIRendition unlocks it; the page buttons stay hidden until then.
	/// </summary>
	private void SetupModel(List<Griffon.Models.ResultBaseModel.ResultItem> _dropItemList, List<Griffon.Models.ResultBaseModel.ResultItem> bountyItemList, bool isItemOverflow)
	{
		// The existence flags come from the raw lists, so a null or empty list skips that stage of
		// the rendition.
		isDropItemEexist = (_dropItemList != null && 0 < _dropItemList.Count);
		dropItemList = _dropItemList ?? new List<Griffon.Models.ResultBaseModel.ResultItem>();
		isBountyItemEexist = (bountyItemList != null && 0 < bountyItemList.Count);

		TreasureBoxRoot.Setup(GetPageItems(currentPage), UIBtlResultTreasureBoxRoot.StartupItemType.None);
		BountyItemIconRoot.Setup(bountyItemList);
		
		isOverflow = isItemOverflow;

		LockCloseButtons(true);
		BountyItemIconRoot.LockItemDetail();
		TreasureBoxRoot.LockItemDetail();

		PageButtonObject.SetActive(false);
	}

	private void LockCloseButtons(bool isLock)
	{
		CloseButton.SetButtonLock(isLock);

		LockSaleButtons(isLock);
	}

	/// <summary>
	/// When unlocking, each sale button stays locked unless a dropped equipment item at or below
	/// its rarity exists.
	/// </summary>
	private void LockSaleButtons(bool isLock)
	{
		if (isLock == false)
		{
			RareSaleButton.SetButtonLock(!ExistRarityDropEquipItem(RARITY.RARE));
			NormalSaleButton.SetButtonLock(!ExistRarityDropEquipItem(RARITY.NORMAL));
		}
		else
		{
			RareSaleButton.SetButtonLock(true);
			NormalSaleButton.SetButtonLock(true);
		}
	}

	/// <summary>
	/// True when any dropped equipment item has a rarity comparing at or below the given one.
	/// </summary>
	private bool ExistRarityDropEquipItem(RARITY rarity)
	{
		return dropItemList.Exists(obj => obj.Type == Griffon.Models.ResultBaseModel.ResultItem.ItemType.Equipment && obj.EquipmentItemData.rarity <= rarity);
	}

	public override void Open()
	{
		base.Open();

		BountyItemIconRoot.Open();
		TreasureBoxRoot.Open();
		RareItemInformation.gameObject.SetActive(false);
	}

	/// <summary>
	/// The reveal sequence starts only once the window has finished opening.
	/// </summary>
	protected override void Opened()
	{
		base.Opened();

		StartCoroutine(ResultUIRendition());
	}

	/// <summary>
	/// An open sale window is closed along with this one.
	/// </summary>
	public override void Close()
	{
		BountyItemIconRoot.Close();
		TreasureBoxRoot.Close();
		if (itemSaleWindow != null)
		{
			if (itemSaleWindow.IsOpen())
			{
				itemSaleWindow.Close();
			}
		}
		base.Close();
	}

	/// <summary>
	/// Each stage first calls EnableTapToSkip so that a tap from an earlier stage does not skip it.
	/// An effect load is awaited until the notification callback nulls notify, and the effect then
	/// plays until it ends or a tap arrives.
	/// </summary>
	private IEnumerator ResultUIRendition()
	{
		if (isBountyItemEexist)
		{
			EnableTapToSkip();

			int playBountyEffect = isQuestResult ? questBountyGetEffectID : pvpBountyGetEffectID;
			EffectController effec = null;
			EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
			// The callback clears notify, which ends the load wait below; effec stays null if
			// nothing loaded, and the play wait is then skipped.
			notify.OnResultController = (EffectController ctrl) => { effec = ctrl; notify = null; };
			effectRoot.CreateEffectToController(playBountyEffect, false, Vector3.zero, notify);
			while (notify != null)
			{
				yield return null;
			}

			while (effec != null && effec.isPlaying() && !isRequestClose)
			{
				yield return null;
			}
			if (effec != null) Destroy(effec.gameObject);

			// ドロップエフェクト->ボックス更新間の、オクラホママキシマキンGO!スキップ禁止区間を無くするために挿入
			EnableTapToSkip();
			TreasureBoxRoot.ResetForceQuitRendition();
			BountyItemIconRoot.OpenIcon();
			// A tap during the icon animation asks the root to force-quit it; the root forwards
			// that request only once.
			while (BountyItemIconRoot.IsIconRenditionEnd == false)
			{
				//オクラってるときに出現する宝箱をタップで出現させるステートとイコールで結ばれた X( ﾟﾛﾟ) GO!
				if (isRequestClose == true)
				{
					BountyItemIconRoot.RequestForceQuitRendition();
				}
				yield return null;
			}
		}

		if (isDropItemEexist)
		{
			if (isQuestResult)
			{
				EnableTapToSkip();

				EffectController effec = null;
				EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
				notify.OnResultController = (EffectController ctrl) => { effec = ctrl; notify = null; };
				effectRoot.CreateEffectToController(dropGetEffectID, false, Vector3.zero, notify);
				while (notify != null)
				{
					yield return null;
				}

				while (effec != null && effec.isPlaying() && !isRequestClose)
				{
					yield return null;
				}
				if (effec != null) Destroy(effec.gameObject);
			}

			// ドロップエフェクト->ボックス更新間の、オクラホママキシマキンGO!スキップ禁止区間を無くするために挿入
			EnableTapToSkip();

			// First pass lays out each page and plays its box-appear animation; with 23 items and
			// pageSize 10 it visits pages 0, 1 and 2 with i at 0, 10 and 20.
			for (int page = 0, i = 0; i < dropItemList.Count; ++page, i += pageSize)
			{
				SwitchPage(page, UIBtlResultTreasureBoxRoot.StartupItemType.None);

				TreasureBoxRoot.ResetForceQuitRendition();
				TreasureBoxRoot.OpenIcon();
				while (TreasureBoxRoot.IsIconRenditionEnd == false)
				{
					//オクラってるときに出現する宝箱をタップで出現させるステートとイコールで結ばれた X( ﾟﾛﾟ) GO!
					if (isRequestClose == true)
					{
						TreasureBoxRoot.RequestForceQuitRendition();
					}
					yield return null;
				}
			}

			// このタイミングで押しっぱなしで開いている可能性も無くも無いので事前にキャッチ
			if (isRequestClose == false)
			{
				// Tap-to-skip is re-armed only when no tap came in, so a tap during the appear
				// animation carries over and makes the opening pass below skip its rare
				// renditions.
				EnableTapToSkip();
			}

			// With more than one page, the view returns to page 0 showing closed boxes before they
			// are opened.
			if (pageSize < dropItemList.Count)
			{
				SwitchPage(0, UIBtlResultTreasureBoxRoot.StartupItemType.TreasureBoxClosed);
			}

			// Second pass opens the boxes page by page. A tap already recorded is passed to the
			// root as a skip request before the page's rendition starts, and a tap during the
			// rendition forces a quit.
			for (int page = 0, i = 0; i < dropItemList.Count; ++page, i += pageSize)
			{
				SwitchPage(page, UIBtlResultTreasureBoxRoot.StartupItemType.TreasureBoxClosed);

				TreasureBoxRoot.IsRenditionDone = false;
				if (isRequestClose)
				{
					TreasureBoxRoot.RequestSkip();
				}
				TreasureBoxRoot.ResetForceQuitRendition();
				TreasureBoxRoot.StartRendition();
				while (TreasureBoxRoot.IsRenditionDone == false)
				{ 
					//オクラってるときに出現する宝箱をタップで出現させるステートとイコールで結ばれた X( ﾟﾛﾟ) GO!
					if (isRequestClose == true)
					{
						TreasureBoxRoot.RequestForceQuitRendition();
					}
					yield return null;
				}
			}

			// After several pages, page 0 is shown again with items visible, ready for browsing
			// with the arrows.
			if (pageSize < dropItemList.Count)
			{
				SwitchPage(0, UIBtlResultTreasureBoxRoot.StartupItemType.TreasureItem);
			}			
		}

		if (isOverflow)
		{
			bool isClose = false;
			// The overflow notice is a plain OK dialog, and the coroutine waits for its callback
			// before unlocking anything.
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(103, 80), (CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) => { dialog.Close(); isClose = true; });
			while (isClose == false)
			{
				yield return null;
			}
		}

		// unlock
		BountyItemIconRoot.UnlockItemDetail();
		TreasureBoxRoot.UnlockItemDetail();
		// The close and sale buttons unlock only here, after every stage has finished.
		LockCloseButtons(false);

		PageButtonObject.SetActive(true);

		yield break;
	}

	/// <summary>
	/// Clears any earlier tap and registers CallbackTouch so that the next tap sets isRequestClose.
	/// </summary>
	private void EnableTapToSkip()
	{
		isRequestClose = false;
		UIBtlResultTouch.HiddenEnableResultSkip(CallbackTouch);
	}

	/// <summary>
	/// Unregisters itself, so each EnableTapToSkip call lets through at most one tap.
	/// </summary>
	private void CallbackTouch()
	{
		isRequestClose = true;
		UIBtlResultTouch.DisableResultSkip(CallbackTouch);
	}

	private void OnClose()
	{
		Close();
	}

	/// <summary>
	/// Records the page before UpdatePageButtons reads it, then fills TreasureBoxRoot with that
	/// page's slice in the given startup state.
	/// </summary>
	private void SwitchPage(int page, UIBtlResultTreasureBoxRoot.StartupItemType startupItemType)
	{
		currentPage = page;

		UpdatePageButtons();

		TreasureBoxRoot.Setup(GetPageItems(page), startupItemType);		
	}

	/// <summary>
	/// For 23 items, page 2 gives index 20 and count 3, and page 1 gives index 10 and count 10; an
	/// empty list at page 0 yields an empty slice.
	/// </summary>
	private List<Griffon.Models.ResultBaseModel.ResultItem> GetPageItems(int page)
	{
		int index = page * pageSize;
		int count = (index + pageSize < dropItemList.Count) ? pageSize : dropItemList.Count - index;
		return dropItemList.GetRange(index, count);
	}

	/// <summary>
	/// Pages reached by the arrows show items directly, not boxes.
	/// </summary>
	private void OnClickLeftArrow(GameObject gameobject)
	{
		if (0 < currentPage)
		{
			SwitchPage(currentPage - 1, UIBtlResultTreasureBoxRoot.StartupItemType.TreasureItem);
		}
	}

	/// <summary>
	/// Moves forward only while items remain past the current page; with 20 items page 1 is the
	/// last, since 20 &lt; 20 fails.
	/// </summary>
	private void OnClickRightArrow(GameObject gameobject)
	{
		if ((currentPage + 1) * pageSize < dropItemList.Count)
		{
			SwitchPage(currentPage + 1, UIBtlResultTreasureBoxRoot.StartupItemType.TreasureItem);
		}
	}

	/// <summary>
	/// Each arrow is usable, with its alpha tween enabled, only when that direction has another
	/// page. Alpha is set back to 1 in both cases so a stopped tween does not leave the button
	/// faded.
	/// </summary>
	private void UpdatePageButtons()
	{
		if (0 < currentPage)
		{
			LeftButton.SetButtonLock(false);
			LeftButtonTweenAlpha.enabled = true;
			LeftButtonTweenAlpha.GetComponent<UIWidget>().alpha = 1;
		}
		else
		{
			LeftButton.SetButtonLock(true);
			LeftButtonTweenAlpha.enabled = false;
			LeftButtonTweenAlpha.GetComponent<UIWidget>().alpha = 1;
		}

		if ((currentPage + 1) * pageSize < dropItemList.Count)
		{
			RightButton.SetButtonLock(false);
			RightButtonTweenAlpha.enabled = true;
			RightButtonTweenAlpha.GetComponent<UIWidget>().alpha = 1;
		}
		else
		{
			RightButton.SetButtonLock(true);
			RightButtonTweenAlpha.enabled = false;
			RightButtonTweenAlpha.GetComponent<UIWidget>().alpha = 1;
		}
	}

	private void OnClickNormalOrLessSale()
	{
		SaleDropItem(RARITY.NORMAL);
	}

	private void OnClickRareOrLessSale()
	{
		SaleDropItem(RARITY.RARE);
	}

	/// <summary>
	/// Collects the original equipment records of dropped equipment at or below the chosen rarity,
	/// leaving out character-category equipment and items without originalEquipItem. It then locks
	/// the close and sale buttons while the sale window runs.
	/// </summary>
	private void SaleDropItem(RARITY saleRarety)
	{
		saleItems = new List<equip_item_struct>();

		foreach (var dropItem in dropItemList)
		{
			if (dropItem.Type == Griffon.Models.ResultBaseModel.ResultItem.ItemType.Equipment)
			{
				if (dropItem.EquipmentItemData.equip_category == EQUIPPED_CATEGORY.EQUIPPED_CATEGORY_CHARACTER)
				{
					continue;
				}
				if (dropItem.EquipmentItemData.rarity <= saleRarety && dropItem.originalEquipItem.HasValue)
				{
					saleItems.Add(dropItem.originalEquipItem.Value);
				}
			}
		}

		LockCloseButtons(true);
		StartCoroutine(SaleDropItem(saleItems.ToArray()));
	}

	/// <summary>
	/// The window arrives through the WindowManager callback, so the coroutine waits until
	/// itemSaleWindow is set. It then opens the window and waits for it to close before clearing
	/// the reference.
	/// </summary>
	private IEnumerator SaleDropItem(equip_item_struct[] saleItems)
	{
		WindowManager.PerformedToCreateAndWindow<UIBtlResultItemSale>(
			(UIBtlResultItemSale window) =>
			{
				itemSaleWindow = window;
				itemSaleWindow.Setup(saleItems, OnSaleWindowClose);
			},
			Window.WindowIndex.ResultItemSale
		);
		while (itemSaleWindow == null)
		{
			yield return null;
		}

		itemSaleWindow.Open();
		while (itemSaleWindow.IsOpen())
		{
			yield return null;
		}
		itemSaleWindow = null;

		yield break;
	}

	/// <summary>
	/// Receives true to close the result screen as well; otherwise the close and sale buttons
	/// unlock again, with the sale buttons rechecked against dropItemList.
	/// </summary>
	private void OnSaleWindowClose(bool isSaleClose)
	{
		if (isSaleClose == true)
		{ 
			Close();
		}
		else
		{
			LockCloseButtons(false);
		}
	}
}
