/*
 * Shows one CP product row. SetItem stores the product ID that the list uses for buying, picks the
 * sprite "icon_" plus the CP amount (CP 100 gives "icon_100"), sets the comment and writes both
 * bonus counts with the same format string.
 */
using UnityEngine;
using Griffon.Models;

/// <summary>
/// 超次元石使用一覧のリストアイテム
/// </summary>
public class UIShopCpListItem : UIListItemBase
{
	[SerializeField]
	private UISprite	cpSprite			= null;
	[SerializeField]
	private UILabel		bonusCpLabel		= null;
	[SerializeField]
	private UILabel		bonusDaiaLabel		= null;
	[SerializeField]
	private GameObject	bonusDaiaRoot		= null;
	[SerializeField]
	private GameObject	bonusCpRoot			= null;
	[SerializeField] 
	private GameObject 	bonusCollectRoot 	= null;
	[SerializeField]
	private UILabel		commentLabel		= null;

	/// <summary>
	/// 販売アイテムのID
	/// </summary>
	public int ShopItemID { get; private set; }

	/// <summary>
	/// 表示データを設定
	/// </summary>
	public void SetItem (CPShopModelInfo info)
	{
		ShopItemID = info.ID;
		this.cpSprite.spriteName = "icon_" + info.CP;
		this.commentLabel.text = info.Comment;
		
		// 追加配布表示
		this.bonusCpLabel.text = string.Format(StringTableHelper.GetStringData(62, 47/*おまけ{0}個*/), info.BonusCp);
		this.bonusDaiaLabel.text = string.Format(StringTableHelper.GetStringData(62, 47/*おまけ{0}個*/), info.BonusDiamond);
		// Each bonus part is shown only when its amount is positive, and the shared bonus root is
		// shown when either one is.
		var daia = info.BonusDiamond > 0;
		bonusDaiaRoot.SetActive(daia);
		var cp = info.BonusCp > 0;
		bonusCpRoot.SetActive(cp);
		bonusCollectRoot.SetActive(daia || cp);
	}
}
