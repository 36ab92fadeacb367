/*
 * One row of the confirmation window. SetItem compares the current item with the chosen one and
 * works out the gold and stone price and the free-for-first state. It then shows both icons along
 * with the price labels.
 */
using UnityEngine;
using Griffon.Models;
using GriffonData;

public class UIAvatarEditConfirmationItem : GriffonBehaviour {
	[SerializeField] UILabel goldLabel = null;
	[SerializeField] UILabel stoneLabel = null;
	[SerializeField] UISprite beforeItemSprite = null;
	[SerializeField] UISprite afterItemSprite = null;
	[SerializeField] StringData maleSpriteNameFormat = null;
	[SerializeField] StringData femaleSpriteNameFormat = null;
	[SerializeField] GameObject freeForFirstObject = null;

	public int NeedGold{ get; private set;}
	public int NeedStone{ get; private set;}
	public int ItemCode{ get; private set;}
	public bool IsFreeForFirst{ get; private set;}

	public void SetItem(AvatarItemTableData defaultItemData, AvatarItemTableData switchItemData, bool isBoughtOut){
		// Picking the same item as the current one costs nothing and is never free for first.
		if(defaultItemData.code != switchItemData.code){
			// Stone is waived when the item is already bought out, but gold is charged either way.
			if(isBoughtOut==false){
				NeedStone = (int)switchItemData.stone;	
			}else{
				NeedStone = 0;
			}
			NeedGold = (int)switchItemData.gold;
            // Free for first needs both the table flag and AvatarItemModel reporting that this
            // part still qualifies.
            IsFreeForFirst = switchItemData.free_for_first && AvatarItemModel.Get().IsFreeForFirst(switchItemData.part);
		}else{
			NeedGold = 0;
			NeedStone = 0;
			IsFreeForFirst = false;
		}
		ItemCode = switchItemData.code;

		string formatGoldAndStoneString = StringTableHelper.GetStringData(83u, 2u);
		stoneLabel.text = string.Format(formatGoldAndStoneString, NeedStone.ToString());
		goldLabel.text = string.Format(formatGoldAndStoneString, NeedGold.ToString());

		SetIcon(beforeItemSprite, GetSpriteName(defaultItemData));
		SetIcon(afterItemSprite, GetSpriteName(switchItemData));

		if(freeForFirstObject != null){
			freeForFirstObject.SetActive(IsFreeForFirst);
		}
	}

	void SetIcon(UISprite sprite, string name){
		if(sprite == null) return;

		sprite.spriteName = name;
	}

	/// <summary>
	/// Male items use the male format and every other gender uses the female one; the model id is
	/// formatted into the string-table text.
	/// </summary>
	string GetSpriteName(AvatarItemTableData partData){
		StringData formatStringData = null;
		if(partData.gender == Solleren.Griffon.Network.GENDER.MALE){
			formatStringData = maleSpriteNameFormat;
		}else{
			formatStringData = femaleSpriteNameFormat;
		}
		return string.Format(StringTableHelper.GetStringData(formatStringData), partData.model_id);
	}
}
