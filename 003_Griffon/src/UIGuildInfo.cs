/*
 * When opened, fills the shared profile view and shows the current page from the player's own
 * guild info, if any.
 */
using Griffon.Models;

public class UIGuildInfo : UIGuildInfoBase {

    protected override void OnOpen() {
        GuildInfoModel info = UserInfoModel.GetGuildInfo();
        if (info != null) {
            UpdateGuildInfo(info);
            RequestPage(page);
        }
    }
}
