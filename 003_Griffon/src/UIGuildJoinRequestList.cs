/*
 * Lists pending requests to join the guild and lets the user accept or reject each one. Opened
 * attaches UpdateGuildJoinRequest to the join-request model and asks for the list. Reset detaches
 * the handler on Close, on destroy and before each attach. When there are more users than rows,
 * rows are generated first and the list is filled in the completion callback; otherwise UpdateList
 * fills it at once. Each row raises OnSelect to accept and OnCancel to reject, and each asks for
 * confirmation before calling the model.
 */
using System.Collections.Generic;
using UnityEngine;
using Griffon.Models;

/// <summary>
/// ギルド加入申請待ち一覧
/// </summary>
public class UIGuildJoinRequestList : WindowBase {
    /// <summary>
    /// Rows built so far. The list only grows; rows that are not needed are closed, not removed.
    /// </summary>
    [SerializeField]
    private List<UIListUserInfo> itemList;

    /// <summary>並んでるとこ</summary>
    [SerializeField]
    private UILineUp lineUp;

    /// <summary>スクロールビューのDraggablePanel</summary>
    [SerializeField]
    private UIDraggablePanel dragPanel;



    /// <summary>
    /// Runs before Opened, so rows stay hidden until UpdateList opens them.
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
        Reset();
        //モデルを取得
        GuildJoinRequestModel model = GuildJoinRequestModel.Get();
        model.OnChange += UpdateGuildJoinRequest;

        // Asked with a null callback; the rows are filled when the model raises OnChange.
        GuildJoinRequestModel.RequestGuildJoinRequest(null);
    }

    public override void Close() {
        Reset(); //モデルの通知への登録解除

        base.Close();
    }

    /// <summary>破棄されるときにコールされる</summary>
    private void OnDestroy() {
        Reset();
    }

    private void Reset() {
        GuildJoinRequestModel model = GuildJoinRequestModel.Get();
        model.OnChange -= UpdateGuildJoinRequest;
    }

    /// <summary>
    /// With 6 users and 4 rows, two rows are generated and UpdateList runs in the completion
    /// callback. With 4 or fewer users, it runs at once.
    /// </summary>
    private void UpdateGuildJoinRequest(MemberInfoListModel model) {
        int player_count = model.Users.Count;
        int lack_count = player_count - itemList.Count;
        //足りない数の分だけ作る(itemListへ一つずつ追加していく)
        if (lack_count > 0) {
            // Read once before generation, because itemList grows inside the setup callback. New
            // rows are numbered from one past the old count, plus arg2.
            int item_count = itemList.Count + 1;
            ResourceUIGenerator.Add(gameObject).Setup(
                (arg1, arg2) => {
                    UIListUserInfo item = arg1.GetComponent<UIListUserInfo>();
                    item.Setup(dragPanel, item_count + arg2);
                    item.OnSelect += OnSelectListItem;
                    // Both handlers are attached once, when a row is created. Reused rows keep
                    // them.
                    item.OnCancel += OnCancelListItem;
                    itemList.Add(item);
                    arg1.SetActive(false); //一つインスタンスしたら元のプレハブを非表示に
                },
                (arg) => { UpdateList(model); },
                Game.NewResources.ResourceID.GuildJoinRequestListItem,
                lack_count,
                lineUp.gameObject);
            return;
        }

        //更新
        UpdateList(model);
    }

    /// <summary>
    /// Binds users to rows in list order and closes the rest. With 2 users and 4 rows, rows 2–3 are
    /// closed.
    /// </summary>
    private void UpdateList(MemberInfoListModel model) {
        int i = 0;
        int item_count = itemList.Count;
        foreach (MemberInfoListModel.SimpleMemberInfo singel_model in model.Users) {
            if (item_count <= i) {
                break;
            }

            itemList[i].SetUser(MemberModel.Get().GetMemberInfo(singel_model.Id));
            WindowBase.OpenWnd(itemList[i]);
            ++i;
        }

        for (; i < item_count; ++i) {
            WindowBase.CloseWnd(itemList[i]);
        }
        //再配置
        lineUp.Reposition();
    }

    /// <summary>
    /// After OK the user is accepted. The callback ignores its message argument, and this method
    /// does not change the list.
    /// </summary>
    private void OnSelectListItem(UIListItemBase item) {
        UIListUserInfo _item = item as UIListUserInfo;
        string caption = string.Format(StringTableHelper.GetStringData(58, 2009), _item.SelectInfo.UserName);
        CommonDialog.Open_OkCancel(caption, () => {
            // 承諾
            GuildJoinRequestModel.AcceptTransfer(_item.SelectInfo.UserID, message => {
            });
        }, null);
    }

    /// <summary>
    /// After OK the user is rejected. As with accepting, the callback ignores its message and this
    /// method does not change the list.
    /// </summary>
    private void OnCancelListItem(UIListItemBase item) {
        UIListUserInfo _item = item as UIListUserInfo;
        string caption = string.Format(StringTableHelper.GetStringData(58, 2017), _item.SelectInfo.UserName);
        CommonDialog.Open_OkCancel(caption, () => {
            // 拒否
            GuildJoinRequestModel.RejectTransfer(_item.SelectInfo.UserID, message => {
            });
        }, null);
    }

    /// <summary>
    /// ギルド加入申請待ちのページを閉じる
    /// </summary>
    /// <param name="gameobject"></param>
    private void OnClose(GameObject gameobject) {
        Close();
    }
}
