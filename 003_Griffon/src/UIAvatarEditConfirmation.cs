/*
 * Confirmation window for an avatar change of face, hairstyle and hair colour. The caller routes
 * each pair of current and chosen items into SetItem, then RefreshWindow totals their gold and
 * stone costs against the player's balance and flags any shortfall. The decision button reuses the
 * totals from the last RefreshWindow. It stops on missing gold, offers a detour through the CP
 * shop on missing stone, and otherwise asks for confirmation before sending the new item codes.
 */
using UnityEngine;
using Griffon.Models;
using GriffonData;

public class UIAvatarEditConfirmation : WindowBase {
	[SerializeField] UIAvatarEditConfirmationItem faceItem = null;
	[SerializeField] UIAvatarEditConfirmationItem hairItem = null;
	[SerializeField] UIAvatarEditConfirmationItem hairColorItem = null;
	[SerializeField] UIAlertPopupControl goldAlertPopup = null;
	[SerializeField] UIAlertPopupControl stoneAlertPopup = null;
	[SerializeField] UILabel totalGoldLabel = null;
	[SerializeField] UILabel totalStoneLabel = null;
	[SerializeField] UILabel haveGoldLabel = null;
	[SerializeField] UILabel haveStoneLabel = null;
	[SerializeField] Color baseLabelColor = Color.white;
	[SerializeField] Color lackLabelColor = Color.red;

	/// <summary>
	/// These sums are cached by RefreshWindow and read by OnDicisionButton, so RefreshWindow has to
	/// run after the last SetItem.
	/// </summary>
	int TotalGold{ get; set; }
	int TotalStone{ get; set; }

	public void SetItem(AvatarItemTableData defaultPartData, AvatarItemTableData switchPartData, bool isBoughtOut){
		UIAvatarEditConfirmationItem item = null;
		// Parts other than these three are logged and ignored, leaving all three items as they
		// were.
		switch(switchPartData.part){
			case  Solleren.Griffon.Network.AVATAR_PART.FACE:{
				item = faceItem;
				break;
			}
			case  Solleren.Griffon.Network.AVATAR_PART.HAIRSTYLE:{
				item = hairItem;
				break;
			}
			case  Solleren.Griffon.Network.AVATAR_PART.HAIRCOLOR:{
				item = hairColorItem;
				break;
			}
			default:	Logger.Error("UIAvatarEditConfirmation : this part non support : " + switchPartData.part);	return;
		}

		item.SetItem(defaultPartData, switchPartData, isBoughtOut);
	}

	public void RefreshWindow(){
		TotalGold = 0;
		TotalStone = 0;

		// An item that is free for first adds nothing to either total, gold or stone, even though
		// its own labels still show prices.
		if(faceItem.IsFreeForFirst == false){
			TotalGold += faceItem.NeedGold;
			TotalStone += faceItem.NeedStone;
		}
		if(hairItem.IsFreeForFirst == false){
			TotalGold += hairItem.NeedGold;
			TotalStone += hairItem.NeedStone;
		}
		if(hairColorItem.IsFreeForFirst == false){
			TotalGold += hairColorItem.NeedGold;
			TotalStone += hairColorItem.NeedStone;
		}

		UserInfoModel userInfoModel = UserInfoModel.Get();
		bool lackGold = userInfoModel.Gold < TotalGold;
		// Stone costs are checked against the player's Cp value.
		bool lackStone = userInfoModel.Cp < TotalStone;

		// One string-table format serves all four amount labels.
		string formatGoldAndStoneString = StringTableHelper.GetStringData(83u, 2u);
		totalGoldLabel.text = string.Format(formatGoldAndStoneString, TotalGold.ToString());
		totalStoneLabel.text = string.Format(formatGoldAndStoneString, TotalStone.ToString());
		if(haveGoldLabel != null){
			haveGoldLabel.text = string.Format(formatGoldAndStoneString, userInfoModel.Gold.ToString());
		}
		if(haveStoneLabel != null){
			haveStoneLabel.text = string.Format(formatGoldAndStoneString, userInfoModel.Cp.ToString());
		}

		totalGoldLabel.color = lackGold ? lackLabelColor : baseLabelColor;
		totalStoneLabel.color = lackStone ? lackLabelColor : baseLabelColor;

		goldAlertPopup.Show(lackGold);
		stoneAlertPopup.Show(lackStone);
	}

	void OnDicisionButton(){
		UserInfoModel userInfoModel = UserInfoModel.Get();
		int newGold = userInfoModel.Gold - TotalGold;
		int newStone = userInfoModel.Cp - TotalStone;

		// Gold is checked first, so when both currencies are short only the gold message appears,
		// and nothing is sent.
		if(newGold < 0){
			// Gold足りない場合
            CommonDialog.Open_Ok(
                StringTableHelper.GetStringData(83u, 15u),
                null);
		}else if(newStone < 0){
			// Cp足りない場合
			CommonDialog.Open_OkCancel(
				StringTableHelper.GetStringData(83u, 16u),
                () => {
					// This window and the avatar-part window close right after the shop is
					// requested. When the shop's CP list closes, the user info is reloaded and
					// both windows reopen before the shop closes.
					GameMainObject.GoToShop(( UIShopMenu shop ) =>
					{
						shop.OnCpShopListClose = (UIShopMenu _shop) =>
						{
							UserInfoModel.Get().Request((UserInfoModel info) =>
							{
								WindowManager.CreateAndOpen(Window.WindowIndex.SwitchAvatarPart);
								Open();
								_shop.Close();
							});
						};
						shop.DisplayType = UIShopMenu.ShopDisplayType.CpList;

						OpenWnd(shop);
					});
					Close();
					WindowManager.Close(Window.WindowIndex.SwitchAvatarPart);
				},
				null);
		}else{
			// Example: with 500 gold and a total of 300, newGold is 200. The message receives the
			// current Cp, the stone after payment, the current gold and the gold after payment, in
			// that order.
			CommonDialog.Open_OkCancel(
				string.Format(StringTableHelper.GetStringData(83u, 11u), userInfoModel.Cp, newStone, userInfoModel.Gold, newGold),
				() => {
					// The three codes are sent in hair, hair colour, face order. The window closes
					// only on success, after requesting a refresh of the avatar item data whose
					// result is discarded.
					AvatarItemModel.Get().RequestSetAvatarItems(hairItem.ItemCode, hairColorItem.ItemCode, faceItem.ItemCode, (bool completed) => {
						if(completed){
							AvatarItemModel.Get().RequestAvatarItemUpdate((AvatarItemModel model) => {}, () => {});
							Close();
						}
					});
				},
				null);
		}
	}

	void OnCancelButton(){
		Close();
	}
}
