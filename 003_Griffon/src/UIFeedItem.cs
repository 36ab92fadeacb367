/*
 * Draws one row of the feed list from a FeedInfoModel. A row has a kind or rarity icon, date and
 * time, a length-limited message, and optionally an item, guild member or boss icon with a name.
 * When such an icon shows, the row grows to enableItemHeight and uses the shorter text limit;
 * otherwise it goes back to the height captured in Awake. Width and height changes resize the
 * button sprite and its collider together, then update every anchor. Clicking the row opens the
 * feed detail window for the stored feed id, and the detail window also uses the static
 * SetFeedIcon.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using Game.NewResources;

/// <summary>
/// フィード一項目
/// </summary>
public class UIFeedItem : UIListItemBase
{
	[SerializeField]
	private UISprite iconSprite;
	[SerializeField]
	private UISprite iconSub1Sprite;
	[SerializeField]
	private UISprite iconSub2Sprite;

	[SerializeField]
	private UILabel dayLabel;
	[SerializeField]
	private UILabel timeLabel;
	[SerializeField]
	private UILabel textLabel;

    [SerializeField]
    private BoxCollider buttonCollider;

	[SerializeField]
	private UIItemIconRoot itemIconRoot;
	[SerializeField]
	private UILabel nameLabel;
	[SerializeField]
	private UIMemberFace menberFace;
	[SerializeField]
	private UISprite bossIconSprite;

	[SerializeField]
	private UISprite iconBackSprite;


    [SerializeField]
    private SpriteAnchor[] anchors;

    /// <summary>
    /// Overwritten in Awake with the row's starting height, so SetHeight(baseHeight) restores it.
    /// </summary>
    private int baseHeight = 45;
    [SerializeField]
    private int enableItemHeight = 100;

    public int TextLimitCount { get; set; }
    public int IconUseTextLimitCount { get; set; }
    public int FeedID { get; private set; }
    public bool DisableIcon { get; set; }

	/// <summary>
	/// 初期化
	/// </summary>
	void Awake()
	{
        // Defaults that stay in place until the list display sets its own limits after creating
        // the row.
        TextLimitCount = 20;
        IconUseTextLimitCount = 14;
        baseHeight = lineUpItem.m_height;
    }

    /// <summary>
    /// 横幅を設定
    /// </summary>
    /// <param name="width"></param>
    public void SetWidth(int width)
    {
        var trans = selectButton.m_spriteTarget.gameObject.transform;
        Vector3 scale = new Vector3(width, trans.localScale.y, trans.localScale.z);
        trans.localScale = scale;
        // The collider gets the same vector as the sprite's scale, so the clickable area matches
        // the drawn size.
        buttonCollider.size = scale;
        UpdateAnchor();
    }

    /// <summary>
    /// 縦幅を設定
    /// </summary>
    /// <param name="height"></param>
    public void SetHeight(int height)
    {
        var trans = selectButton.m_spriteTarget.gameObject.transform;
        Vector3 scale = new Vector3(trans.localScale.x, height, trans.localScale.z);
        trans.localScale = scale;
        buttonCollider.size = scale;
        // Also stores the height in lineUpItem, which gives the parent layout the row's height.
        lineUpItem.m_height = height;
        UpdateAnchor();
    }

    private void UpdateAnchor()
    {
        if(anchors == null)
        {
            return;
        }
        foreach (var anchor in anchors)
        {
            anchor.UpdatePosition();
        }
    }
	
    /// <summary>
    /// フィードの情報からセットアップする
    /// </summary>
    /// <param name="model"></param>
    public void SetFeed(FeedInfoModel model)
	{
		string message = model.Message;

        this.FeedID = model.Id;

        SetFeedIcon(model, iconSprite, iconSub1Sprite, iconSub2Sprite);

        int textLimit = TextLimitCount;

        // Cleared first; only the item and member branches set a name.
        UIUtility.SetLabelText(this.nameLabel, string.Empty);
        // With DisableIcon set, only the boss and backing sprites are hidden. The item icon and
        // member face keep their previous state, and the height is not changed.
        if (!DisableIcon)
        {
            bool bSetIcon = model.IconType != null;
            bool bActive = false;

            // Same priority as the detail window: item, then member, then boss, each tried only if
            // nothing before it was shown.
            if (bSetIcon && !bActive
                    && model.IconType == Griffon.Models.FeedIconType.Item)
            {
                if (model.MasterItemCode != null)
                {
                    itemIconRoot.SetIconActivate(true);
                    GriffonData.EquipmentItem eqItem = EquipmentItemTableHelper.GetEquipItem((int)model.MasterItemCode);
                    itemIconRoot.SetItem(eqItem);
                    UIUtility.SetLabelText(this.nameLabel, eqItem.name);
                    bActive = true;
                }
                else
                {
                    itemIconRoot.SetIconActivate(false);
                }
            }
            else
            {
                itemIconRoot.SetIconActivate(false);
            }

            // Unlike the detail window, this block requires a sender id before it checks the icon
            // type.
            if (bSetIcon && !bActive && model.SenderUserId != null)
            {
                if ((model.IconType == Griffon.Models.FeedIconType.Member)
                    && UserInfoModel.Get().IsJoinedGuild())
                {
                    Griffon.Models.MemberInfoModel memberInfo = Griffon.Models.MemberInfoModel.Get((int)model.SenderUserId);
                    if (memberInfo.IsValid())
                    {
                        menberFace.gameObject.SetActive(true);
                        menberFace.SetFace(memberInfo);
                        UIUtility.SetLabelText(this.nameLabel, memberInfo.Name);
                        bActive = true;
                    }
                    else
                    {
                        menberFace.gameObject.SetActive(false);
                    }
                }
                else
                {
                    menberFace.gameObject.SetActive(false);
                }
            }
            else
            {
                menberFace.gameObject.SetActive(false);
            }

            if (bSetIcon && !bActive && model.IconType == Griffon.Models.FeedIconType.Boss)
            {
                SetSpriteActive(bossIconSprite, true);
                bActive = true;
            }
            else
            {
                SetSpriteActive(bossIconSprite, false);
            }

            if (bActive)
            {
                // With the list display's field defaults of 25 and 20, a row with an icon is
                // limited to 20 characters and a row without one to 25.
                textLimit = IconUseTextLimitCount;
                SetHeight(enableItemHeight);
            }
            else
            {
                SetHeight(baseHeight);
            }
            SetSpriteActive(iconBackSprite, bActive);
        }
        else
        {
            SetSpriteActive(bossIconSprite, false);
            SetSpriteActive(iconBackSprite, false);
        }

        //テキスト設定
        UIUtility.SetLabelText( this.dayLabel, string.Format("{0:d2}/{1:d2}", model.FeedTime.Month, model.FeedTime.Day) );
		UIUtility.SetLabelText( this.timeLabel, string.Format("{0:d2}:{1:d2}", model.FeedTime.Hour, model.FeedTime.Minute) );
        UIUtility.SetLabelText( this.textLabel, UITextAnalysis.LengthLimit(message, textLimit) );
    }

    /// <summary>
    /// フィードの種類でスプライトの内容を切り替える
    /// </summary>
    /// <param name="model"></param>
    public static void SetFeedIcon(FeedInfoModel model
        , UISprite sprite
        , UISprite sub1
        , UISprite sub2
        )
    {
        // A feed kind picks a fixed category sprite. Without a kind, an item code picks rarity
        // sprites through ItemBasic, which also receives the sub sprites, and then returns early.
        if (model.Kind != null)
        {
            switch (model.Kind)
            {
            case FEED_KIND.BATTLE:
                UIUtility.SetSprite( sprite, "icon_btl" );
                break;
            case FEED_KIND.COMMUNITY:
                UIUtility.SetSprite( sprite, "icon_community" );
                break;
            case FEED_KIND.ITEM:
                UIUtility.SetSprite( sprite, "icon_item" );
                break;
            case FEED_KIND.NOTICE:
                UIUtility.SetSprite( sprite, "icon_important" );
                break;
            case FEED_KIND.OPERATION:
                UIUtility.SetSprite( sprite, "icon_operation" );
                break;
            case FEED_KIND.QUEST:
                UIUtility.SetSprite( sprite, "icon_quest" );
                break;
            case FEED_KIND.REGULATION:
                UIUtility.SetSprite( sprite, "icon_board" );
                break;
            case FEED_KIND.ETC:
                UIUtility.SetSprite( sprite, "icon_etc" );
                // A kind not listed here leaves the main sprite unchanged.
                break;
            }
        }
        else if(model.MasterItemCode != null)
        {
			GriffonData.EquipmentItem item
                = EquipmentItemTableHelper.GetEquipItem((int)model.MasterItemCode);
			if (item != null)
			{
				ItemBasic.SetRaritySprite((Solleren.Griffon.Network.RARITY)item.rarity, (int)item.rarityPlus
                  , sprite, sub1, sub2);
				return;
			}
		}

        // Reached when a kind is set, or when there is neither a kind nor a found item. The sub
        // sprites are hidden because only the rarity path uses them.
        if (sub1 != null)
            sub1.gameObject.SetActive(false);

        if (sub2 != null)
            sub2.gameObject.SetActive(false);
    }

    /// <summary>
    /// Skips sprites that are not assigned.
    /// </summary>
    private void SetSpriteActive( UISprite sprite, bool active )
    {
        if (sprite == null)
            return;

        sprite.gameObject.SetActive( active );
    }

    void OnDetailOpen(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIFeedDetail>(
            (window) =>
            {
                WindowBase.OpenWnd(window);
                // Passes only the id; the detail window looks the entry up again in the feed
                // model.
                window.SetFeed(FeedID);
            }
            , Window.WindowIndex.FeedDetail);
    }
}
