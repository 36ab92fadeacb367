/*
 * Shows one feed entry in full: date, time, message, a kind icon, and at most one of an item icon,
 * a guild member face or a boss icon. SetFeed looks the entry up by id. If the sender is a guild
 * member whose info is not yet valid, the labels appear at once with icons hidden, and the icons
 * are filled after the guild member request completes. Notification polling is disabled while the
 * window is open and re-enabled on close. Only item entries unlock the icon button, which opens
 * the item detail window with the stored ItemInfo.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using Game.NewResources;

/// <summary>
/// フィード詳細画面
/// </summary>
public class UIFeedDetail : WindowBase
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
	private UILabel nameLabel;

	[SerializeField]
	private UIItemIconRoot itemIconRoot;
	[SerializeField]
	private UIMemberFace menberFace;
	[SerializeField]
	private UISprite bossIconSprite;

	[SerializeField]
	private UISprite iconBackSprite;

	[SerializeField]
	private GameButton iconButton;

	
    /// <summary>
    /// Copied from the feed in SetFeedIcons. Null means no icon, which makes OnIconClick do
    /// nothing.
    /// </summary>
    private Griffon.Models.FeedIconType? IconType { get; set; }
    /// <summary>
    /// Set only for item feeds that carry a master item code. It is cleared on Close and whenever
    /// another kind of feed is shown.
    /// </summary>
    private GriffonData.EquipmentItem ItemInfo { get; set; }
	
    /// <summary>
    /// 開く
    /// </summary>
    public override void Open()
	{
		base.Open();
        Griffon.Models.NotificationModel.Get().DisablePolling = true;
    }

	public override void Close()
	{
		base.Close();
        ItemInfo = null;
        Griffon.Models.NotificationModel.Get().DisablePolling = false;
    }

    /// <summary>
    /// フィードでセットアップする
    /// </summary>
    /// <param name="feed_id"></param>
    public void SetFeed(int feed_id)
	{
        Griffon.Models.FeedInfoModel model = Griffon.Models.FeedModel.Get().GetInfo(feed_id);
        // An unknown id returns early and leaves the window as it was.
        if (model == null)
            return;
		//メンバー情報チェック
        if (model.SenderUserId.HasValue
            && Griffon.Models.UserInfoModel.Get().IsJoinedGuild())
        {
            Griffon.Models.MemberInfoModel memberInfo = Griffon.Models.MemberInfoModel.Get(model.SenderUserId.Value);
            if (!memberInfo.IsValid())
            {
                // HideIcons runs before the request so that no icon from an earlier feed stays
                // visible while waiting.
                SetFeedLabels(model);
                HideIcons();

                Griffon.Models.GuildMemberModel gmModel = Griffon.Models.UserInfoModel.GetGuildMemberInfo();
                gmModel.Request(() =>
                {
                    SetFeedIcons(model);
                });
                return;
            }
        }

		SetFeedLabels(model);
		SetFeedIcons(model);
	}

	void SetFeedLabels(Griffon.Models.FeedInfoModel model)
	{
		// フィードアイコン設定
        UIFeedItem.SetFeedIcon(model, iconSprite, iconSub1Sprite, iconSub2Sprite);

		//テキスト設定
		UIUtility.SetLabelText(dayLabel, string.Format("{0:d2}/{1:d2}", model.FeedTime.Month, model.FeedTime.Day) );
		UIUtility.SetLabelText(timeLabel, string.Format("{0:d2}:{1:d2}", model.FeedTime.Hour, model.FeedTime.Minute) );
		UIUtility.SetLabelText(textLabel, model.Message);

		// Cleared here; SetFeedIcons sets it again only when an item or member icon is shown, so
		// boss entries keep an empty name.
		nameLabel.text = string.Empty;
	}

	void SetFeedIcons(Griffon.Models.FeedInfoModel model)
	{
		// bActive records that an icon has been chosen. Each later block runs only while it is
		// false, so the checks form a priority order: item, then member, then boss. Every icon not
		// chosen is hidden.
		bool bSetIcon = model.IconType != null;
		bool bActive = false;
        bool isNeedDetail = false;

        IconType = model.IconType;

        if (bSetIcon && !bActive
				&& model.IconType == Griffon.Models.FeedIconType.Item)
		{
            // An Item feed without a master item code shows no item icon. The member and boss
            // blocks then hide theirs, because the type is Item, so no icon or frame appears.
            if (model.MasterItemCode != null) {
                ItemInfo = EquipmentItemTableHelper.GetEquipItem((int)model.MasterItemCode);
				itemIconRoot.SetItem(ItemInfo);
				itemIconRoot.SetIconActivate(true);
                isNeedDetail = true;
                bActive = true;
				nameLabel.text = ItemInfo.name;
			}
            else
            {
                ItemInfo = null;
                itemIconRoot.SetIconActivate(false);
            }
		}
        else
        {
            ItemInfo = null;
            itemIconRoot.SetIconActivate(false);
        }

		if(bSetIcon && !bActive)
		{
            if ((model.IconType == Griffon.Models.FeedIconType.Member)
                && model.SenderUserId != null
                && Griffon.Models.UserInfoModel.Get().IsJoinedGuild())
			{
				Griffon.Models.MemberInfoModel memberInfo = Griffon.Models.MemberInfoModel.Get((int)model.SenderUserId );
				if(memberInfo.IsValid() )
				{
					menberFace.gameObject.SetActive(true);
					menberFace.SetFace( memberInfo );
					bActive = true;
					nameLabel.text = memberInfo.Name;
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

		if(bSetIcon && !bActive)
		{
            if (model.IconType == Griffon.Models.FeedIconType.Boss)
			{
				bActive = true;
				bossIconSprite.gameObject.SetActive( true );
			}
            else
            {
				bossIconSprite.gameObject.SetActive( false );
            }
        }
		else
		{
			bossIconSprite.gameObject.SetActive( false );
        }
	
		// The backing frame appears only when one of the three icons was shown.
		iconBackSprite.gameObject.SetActive( bActive );

        // isNeedDetail is set only in the item branch, so the button stays locked for member and
        // boss icons.
        iconButton.SetFunctionLock(!isNeedDetail);
	}

	void HideIcons()
	{
		itemIconRoot.SetIconActivate(false);
		menberFace.gameObject.SetActive(false);
		bossIconSprite.gameObject.SetActive(false);
		iconBackSprite.gameObject.SetActive(false);
		iconButton.SetFunctionLock(true);
	}

    //======================================================================
    //callback
    //======================================================================
    private void OnIconClick(GameObject gameobject)
    {
        if (IconType == null)
            return;

        // Only Item has a case; clicking any other icon type does nothing.
        switch (IconType)
		{
		case Griffon.Models.FeedIconType.Item:
			{
				WindowManager.PerformedToCreateAndWindow<UIItemDetail>(
					(window) =>
					{
						// Opens the item detail with ItemInfo before this window closes, because
						// Close clears ItemInfo.
						window.Open(ItemInfo);
						this.Close();
					}
				    , Window.WindowIndex.ItemDetail);
				break;
			}
		}
    }

    void OnClose(GameObject gameobject)
    {
        this.Close();
    }

}
