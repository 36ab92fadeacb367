/*
 * Shows the guild's members as a scrollable list, ordered by weekly contribution, so one of them
 * can be picked to receive the guild master role. Opened calls UpdateList, which attaches
 * UpdateMemberList to the guild member model's OnChange. Reset detaches that handler; it runs on
 * Close, on destroy and before each attach, so the handler is attached at most once.
 * UpdateMemberList first adds rows through ResourceUIGenerator when there are more members than
 * rows, and then UpdateMember fills, shows or hides the rows and repositions them. Picking a row
 * asks for confirmation before the hand-over request is sent.
 */
using System.Collections.Generic;
using UnityEngine;
using GriffonData;
using Griffon.Models;

public class UIGuildHandOverMasterToMember : WindowBase {
    /// <summary>
    /// Rows built so far. The list only grows; rows beyond the current member count are hidden, not
    /// removed.
    /// </summary>
    [SerializeField]
    private List<UIGuildMemberListItem> itemList;

    /// <summary>並んでるとこ</summary>
    [SerializeField]
    private UILineUp lineUp;

    /// <summary>スクロールビューのDraggablePanel</summary>
    [SerializeField]
    private UIDraggablePanel dragPanel;

    /// <summary>
    /// Both keys are resolved through StringTableHelper when a row is picked. The first is a format
    /// string filled with the chosen member's name; the second is shown when the player picks their
    /// own row.
    /// </summary>
    private static StringData StrKeyHandOverMasterToPlayer = new StringData(58, 2001);
    private static StringData StrKeySelectedIsMe = new StringData(58, 2002);

    /// <summary>
    /// Runs before Opened, so every row starts hidden and is shown again only once UpdateMember
    /// binds a member to it.
    /// </summary>
    public override void Open() {
        base.Open();
        //全部を非表示にしないと、
        //ドラッグで動いた位置が初期化されない
        foreach (var item in itemList) { item.gameObject.SetActive(false); }
        //UIPanelの位置を初期化
        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    protected override void Opened() {
        base.Opened();
        UpdateList();
    }

    /// <summary>
    /// Detaching before base.Close stops model changes from refilling the list while the window is
    /// closed.
    /// </summary>
    public override void Close() {
        Reset();
        base.Close();
    }

    /// <summary>
    /// If the member model is null, no handler is attached and UpdateMemberList returns at once, so
    /// every row stays hidden as Open left it.
    /// </summary>
    private void UpdateList() {
        Reset();

        GuildMemberModel model = UserInfoModel.GetGuildMemberInfo();
        if (model != null) {
            model.OnChange += UpdateMemberList;
        }
        //更新
        UpdateMemberList(model);
    }

    /// <summary>破棄されるときにコールされる</summary>
    private void OnDestroy() {
        Reset();
    }

    /// <summary>
    /// Removing a handler that is not attached has no effect on a C# event, so Reset may run any
    /// number of times.
    /// </summary>
    private void Reset() {
        GuildMemberModel model = UserInfoModel.GetGuildMemberInfo();
        if (model != null) {
            model.OnChange -= UpdateMemberList;
        }
    }

    /// <summary>
    /// With 12 members and 10 rows, lack_count is 2. Two rows are generated under lineUp, and
    /// UpdateMember runs only in the completion callback, after they exist. With 8 members there is
    /// nothing to generate, so UpdateMember runs straight away.
    /// </summary>
    private void UpdateMemberList(GuildMemberModel model) {
        if (model == null) {
            return;
        }

        int member_count = model.GuildMenbers.Count;
        int lack_count = member_count - itemList.Count;
        //足りない数の分だけ作る(itemListへ一つずつ追加していく)
        if (lack_count > 0) {
            // Read once before generation, because itemList.Count grows as the setup callback adds
            // each row. Each row's number is one past the old row count plus arg2.
            int item_count = itemList.Count + 1;
            ResourceUIGenerator.Add(gameObject).Setup(
                (arg1, arg2) => {
                    UIGuildMemberListItem item = arg1.GetComponent<UIGuildMemberListItem>();
                    item.Setup(dragPanel, item_count + arg2);
                    // Every generated row gets the same fixed select-button label and the same
                    // OnSelect handler.
                    item.SetSelectButtonLabel(StringTableHelper.GetStringData(100, 28));
                    item.OnSelect += OnSelectListItem;
                    itemList.Add(item);
                    arg1.SetActive(false); //一つインスタンスしたら元のプレハブを非表示に
                },
                (arg) => { UpdateMember(model); },
                Game.NewResources.ResourceID.GuildSelectMemberListItem,
                lack_count,
                lineUp.gameObject);
            // Returning here leaves the filling to the completion callback, so rows are not bound
            // before they exist.
            return;
        }

        //更新
        UpdateMember(model);
    }

    /// <summary>
    /// Binds members to rows in ranking order. Members beyond the row count are skipped and
    /// leftover rows are closed, so with 8 members and 10 rows, rows 0–7 are opened and rows 8–9
    /// are closed.
    /// </summary>
    private void UpdateMember(GuildMemberModel model) {
        var ranking_list = model.GetRankingMemberList(GuildInRankingType.WeeklyContribution);

        //自分
        UserInfoModel me_model = UserInfoModel.Get();

        int i = 0;
        int item_count = itemList.Count;
        foreach (MemberInfoModel member_info in ranking_list) {
            if (item_count <= i) {
                break;
            }

            //表示のアップデート
            WindowBase.OpenWnd(itemList[i]);
            itemList[i].SetMember(member_info);
            // The player's own row is locked. OnSelectListItem also checks the user id separately.
            itemList[i].SetLock(member_info.Id == me_model.Id);

            ++i;
        }

        for (; i < item_count; ++i) {
            WindowBase.CloseWnd(itemList[i]);
        }

        //再配置
        lineUp.Reposition();
    }

    /// <summary>
    /// Picking your own row only shows an OK dialog. For any other row an OK/Cancel dialog names
    /// the member, and Cancel does nothing.
    /// </summary>
    private void OnSelectListItem(UIListItemBase item) {
        UIGuildMemberListItem _item = item as UIGuildMemberListItem;

        //自分は弾く
        if (_item.UserID == UserInfoModel.Get().Id) {
            CommonDialog.Open_Ok(StringTableHelper.GetStringData(StrKeySelectedIsMe), null);
            return;
        }

        string caption = string.Format(StringTableHelper.GetStringData(StrKeyHandOverMasterToPlayer), _item.UserName);
        // ダイアログ開く
        CommonDialog.Open_OkCancel(
            caption,
            () => {
                // Sent only after OK. On success a character drama plays and the guild menu
                // switches to its top page.
                UserInfoModel.RequestHandOverMasterToMember(_item.UserID,
                    () => {
                        // キャラクタードラマの表示
                        UICharacterDrama.Play(CharacterDramaConstants.GuildMessage, 80, null);

                        // ギルド情報のトップページ
                        UIGuildMenu.Get(window => window.OpenByType(UIGuildMenu.GuildDisplayType.Top));
                    });
            },
            null);
    }
}
