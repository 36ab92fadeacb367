/*
 * Lists players the guild can invite: either the general invite list or the results of a name
 * search. An invitation is sent for a row once the user confirms it. Opened attaches one handler
 * to both the invite-user model and the name-search model, then requests from just one of them,
 * depending on whether a search name is set, and sets the title to match. Incoming lists first add
 * rows through ResourceUIGenerator when needed, and then UpdateList binds users to rows, closes
 * the extra rows and repositions them. Close detaches the handlers and clears the search name, so
 * the next open shows the plain list unless a search name is set again.
 */
using System.Collections.Generic;
using UnityEngine;
using Griffon.Models;

/// <summary>
/// ギルド勧誘UserListページ
/// </summary>
public class UIGuildInducementUserList : WindowBase {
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

    /// <summary>タイトルのラベル</summary>
    [SerializeField]
    private UILabel titleLabel;

    /// <summary>
    /// The title stays empty until Opened picks one, based on the search name.
    /// </summary>
    public override void Open() {
        base.Open();
        //全部を非表示にしないと、
        //ドラッグで動いた位置が初期化されない
        foreach (var item in itemList) { item.gameObject.SetActive(false); }
        //UIPanelの位置を初期化
        UIUtility.ResetPanelPosition(dragPanel.panel);

        titleLabel.text = string.Empty;
    }

    protected override void Opened() {
        base.Opened();
        // Detaching first keeps the handlers from piling up if Opened runs again without a Close
        // in between.
        Reset();

        //勧誘UserListのモデルを取得
        GuildInducementUserModel user_list_model = GuildInducementUserModel.Get();
        user_list_model.OnChange += UpdateGuildInducementUsers;

        //勧誘名検索ユーザーリストモデルを取得
        GuildSearchInducementUserModel search_user_list_model = GuildSearchInducementUserModel.Get();
        search_user_list_model.OnChange += UpdateGuildInducementUsers;

        // An empty or null search name requests the general invite list. Any other name requests
        // the search results and puts that name in the title.
        string search_name = GuildSearchInducementUserModel.Get().SearchName;
        if (string.IsNullOrEmpty(search_name)) {
            user_list_model.RequestInducementUsers(null);
            titleLabel.text = StringTableHelper.GetStringData(58, 78); // 勧誘ユーザー
        }
        else {
            search_user_list_model.RequestInducementUsers(null);
            titleLabel.text = string.Format(StringTableHelper.GetStringData(58, 99), search_name);  // 「{0}」で検索
        }
    }

    public override void Close() {
        Reset(); //モデルの通知への登録解除

        // The search name is cleared after base.Close, so the plain list comes back on the next
        // open.
        base.Close();

        //勧誘名検索結果をクリア
        GuildSearchInducementUserModel.Get().SearchName = null;
    }

    /// <summary>破棄されるときにコールされる</summary>
    private void OnDestroy() {
        Reset();
    }

    private void Reset() {
        //モデル
        GuildInducementUserModel user_list_model = GuildInducementUserModel.Get();
        user_list_model.OnChange -= UpdateGuildInducementUsers;

        //名前検索モデル
        GuildSearchInducementUserModel search_user_list_model = GuildSearchInducementUserModel.Get();
        search_user_list_model.OnChange -= UpdateGuildInducementUsers;
    }

    /// <summary>
    /// Both models call this with a MemberInfoListModel. With 5 users and 3 rows, lack_count is 2:
    /// two rows are generated and UpdateList runs in the completion callback. With 3 or fewer
    /// users, UpdateList runs at once.
    /// </summary>
    private void UpdateGuildInducementUsers(MemberInfoListModel model) {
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
                    itemList.Add(item);
                    arg1.SetActive(false); //一つインスタンスしたら元のプレハブを非表示に
                },
                (arg) => { UpdateList(model); },
                Game.NewResources.ResourceID.GuildInducementUserListItem,
                lack_count,
                lineUp.gameObject);
            return;
        }

        //更新
        UpdateList(model);
    }

    /// <summary>
    /// Each entry holds only an Id, so the full member info is looked up in MemberModel before it
    /// is bound. Users beyond the row count are skipped, and unused rows are closed.
    /// </summary>
    private void UpdateList(MemberInfoListModel model) {
        int i = 0;
        int item_count = itemList.Count;
        foreach (MemberInfoListModel.SimpleMemberInfo singel_model in model.Users) {
            if (item_count <= i) {
                break;
            }

            MemberInfoModel info = MemberModel.Get().GetMemberInfo(singel_model.Id);
            itemList[i].SetUser(info);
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
    /// Confirmation names the picked user. After OK the invitation is sent with an empty success
    /// callback, so the list does not change after sending.
    /// </summary>
    private void OnSelectListItem(UIListItemBase item) {
        UIListUserInfo _item = item as UIListUserInfo;
        string caption = string.Format(StringTableHelper.GetStringData(58, 2019), _item.SelectInfo.UserName);
        CommonDialog.Open_OkCancel(caption, () => {
            // ギルド勧誘送信
            UserInfoModel.SendInvitation(_item.SelectInfo.UserID,
               () => {
               });

        }, null);
    }

    /// <summary>
    /// 名前で検索して招待ユーザーを探すボタンが押された
    /// </summary>
    /// <param name="gameobject">ボタンのオブジェクト</param>
    private void OnSearchName(GameObject gameobject) {
        // Switches the guild menu to its name-search page. No search is run in this window.
        UIGuildMenu.Get(window => window.OpenByType(UIGuildMenu.GuildDisplayType.SearchInducementUserList));
    }
}
