/*
 * Window that lets the player recover stamina with either of two stacked items or with stones, the
 * stone count being UserInfoModel's Cp. Awake subscribes to stacked-item changes and two server
 * responses, and OnDestroy removes the same handlers; Open refreshes the item and stone displays.
 * The button handlers go through UseItem, which refuses when stamina is full and otherwise sends
 * an item request or a one-stone recovery request. After a stone request, the next stamina update
 * for the player's own object lowers the local stone count once; recovery error codes are shown in
 * a dialog.
 */
using UnityEngine;
using Griffon.Models;
using GriffonData;
using Solleren.Griffon.Network;

public class StaminaCharge : WindowBase
{
	[SerializeField] UIStackItemInfo item0;
	[SerializeField] UIStackItemInfo item1;
	[SerializeField] UIStackItemInfo stone;
	[SerializeField] GameButton useItem0Button;
	[SerializeField] GameButton useItem1Button;
	[SerializeField] GameButton useStoneButton;
	[SerializeField] UILabel stoneCountLabel;

	/// <summary>
	/// Set when a stone request is sent and cleared when an item request goes out or the player's
	/// stamina update is applied, so only a stone request leads to the local Cp decrement.
	/// </summary>
	bool isRequestedUseStone = false;

	const STACKED_ITEM_CODE Item0Code = STACKED_ITEM_CODE.ITEM_CODE_STAMINA_RECOVER;
	const STACKED_ITEM_CODE Item1Code = STACKED_ITEM_CODE.ITEM_CODE_STAMINA_RECOVER_2;

	/// <summary>
	/// Static check usable without an open window: true as soon as either item has a positive
	/// count, otherwise true only when stones are above zero; an item with no info counts as none.
	/// </summary>
	public static bool IsExistStaminaChargeItem()
	{
		StackItemModelInfo stackedItem = StackItemModel.Get().GetInfo(Item0Code);
		if (stackedItem != null && stackedItem.Count > 0)
		{
			return true;
		}

		stackedItem = StackItemModel.Get().GetInfo(Item1Code);
		if (stackedItem != null && stackedItem.Count > 0)
		{
			return true;
		}

		int stoneCount = UserInfoModel.Get().Cp;
		return (stoneCount > 0);
	}

	void Awake()
	{
		StackItemModel.Get().OnChange += OnChangeStackedItem;
		if (NetworkManager.GetInstance() != null)
		{
			var receiver = NetworkManager.GetInstance().GetReceiver();
			receiver.response_stone_stamina_recovery += OnRecvResponseStoneStaminaRecovery;
			receiver.response_stamina_information += OnRecvResponseStaminaInformation;
		}
	}

	void OnDestroy()
	{
		StackItemModel.Get().OnChange -= OnChangeStackedItem;

		if (NetworkManager.GetInstance() != null)
		{
			var receiver = NetworkManager.GetInstance().GetReceiver();
			receiver.response_stone_stamina_recovery -= OnRecvResponseStoneStaminaRecovery;
			receiver.response_stamina_information -= OnRecvResponseStaminaInformation;
		}
	}

	public override void Open()
	{
		base.Open();

		// 消耗品.
		UpdateStackedItem(StackItemModel.Get());

		// 石.
		UpdateStone();
	}

	void OnClickUseItem0()
	{
		UseItem(Item0Code);
	}

	void OnClickUseItem1()
	{
		UseItem(Item1Code);
	}

	void OnClickUseStone()
	{
		UseItem(null);
	}

	/// <summary>
	/// A null code means stones; nothing is sent when there is no network manager or sender.
	/// </summary>
	private void UseItem(STACKED_ITEM_CODE? code)
	{
		if (UserInfoModel.Get().IsStaminaMax)
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 103) /* もうスタミナが満タンです */, null);
			return;
		}

		var manager = NetworkManager.GetInstance();
		if (manager != null && manager.GetSender() != null)
		{
			if (code != null)
			{
				isRequestedUseStone = false;
				manager.GetSender().Sendrequest_use_stackeditem((uint)code);
				Logger.Debug(" => request_user_stackeditem(" + code + ")");
			}
			else
			{
				isRequestedUseStone = true;
				manager.GetSender().Sendrequest_stone_stamina_recovery(1);
				Logger.Debug(" => request_stone_stamina_recovery");
			}
		}
	}
	
	void OnClickCancel()
	{
		Close();
	}

	/// <summary>
	/// Changes are ignored while closed, since Open refreshes the display anyway.
	/// </summary>
	void OnChangeStackedItem(StackItemModel model)
	{
		if (IsOpen() == false)
		{
			return;
		}
		UpdateStackedItem(model);
	}

	void UpdateStackedItem(StackItemModel model)
	{
		var stackedItemInfo = model.GetInfo(Item0Code);
		item0.SetItem(stackedItemInfo);
		// Each button is locked while its item count is zero or less.
		useItem0Button.SetButtonLock(stackedItemInfo.Count <= 0);

		stackedItemInfo = model.GetInfo(Item1Code);
		item1.SetItem(stackedItemInfo);
		useItem1Button.SetButtonLock(stackedItemInfo.Count <= 0);
	}

	void UpdateStone()
	{
		// Stack item 9003 from the table fills the stone slot; the count shown comes from Cp, not
		// from the stack model.
		StackItem stackedItem = StackedItemTableHelper.GetStackItem(9003);
		
		stone.SetItem(stackedItem);
		int stoneCount = UserInfoModel.Get().Cp;
		stoneCountLabel.text = string.Format(StringTableHelper.GetStringData(62, 6) /* 所持 {0} */, stoneCount);
		useStoneButton.SetButtonLock(stoneCount <= 0);
	}

	/// <summary>
	/// Only entries for the player's own object are handled, and the flag is cleared on the first
	/// one, so Cp drops by one per stone request.
	/// </summary>
	void OnRecvResponseStaminaInformation(Griffon.mission_protocol.stamina_struct[] stamina)
	{
		for (int ix = 0; ix < stamina.Length; ++ix)
		{
			if (CharaManager.IsSelfObjectID(stamina[ix].objectid) == false)
			{
				continue;
			}
			
			if (isRequestedUseStone)
			{
				UserInfoModel.Get().Cp--;
				isRequestedUseStone = false;
				UpdateStone();
			}
			
		}
	}
	
	void OnRecvResponseStoneStaminaRecovery(uint resultCode)
	{
		Logger.Debug(" <= response_stone_stamina_recovery " + resultCode);
		
		string errMsg = null;

		// Codes 1 and 2 open a dialog; any other code shows nothing.
		switch (resultCode)
		{
		case 1:
			errMsg = StringTableHelper.GetStringData(57, 103); // もうスタミナが満タンです
			break;

		case 2:
			errMsg = StringTableHelper.GetStringData(9999, 163); // 石の数が足りません
			break;
		}

		if (string.IsNullOrEmpty(errMsg) == false)
		{
			CommonDialog.Open_Ok(errMsg, null);
		}
	}
}
