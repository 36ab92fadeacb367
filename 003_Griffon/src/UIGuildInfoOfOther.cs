/*
 * Shows another guild's profile with close, decision and cancel buttons set up by the caller.
 * Request takes a guild id and a RequestInfo, attaches OnChange to that guild's GuildInfoModel and
 * asks the model to load. Each change opens the window, fills the shared profile, places the
 * buttons and re-applies the current page. Each ButtonInfo gives a label, an optional slot in
 * buttonPointObjects (null hides the button) and the action that the matching click handler runs
 * with this window. JoinGuild is one such action: it sends a join request after confirmation.
 */
using UnityEngine;
using Griffon.Models;

/// <summary>
/// ギルドプロフィールページ（他のギルドを開いた時)
/// </summary>
public class UIGuildInfoOfOther : UIGuildInfoBase {

    /// <summary>
    /// Set from valid loaded info in UpdateGuildInfo, and used by JoinGuild for its dialog text and
    /// request.
    /// </summary>
    public string GuildName {
        get;
        private set;
    }

    /// <summary>
    /// Set by Request. While it is 0, Reset has no guild model to detach from.
    /// </summary>
    public int GuildID {
        get;
        private set;
    }

    public int AllianceID {
		get;
		private set;
	}

    /// <summary>
    /// Text becomes the button label. Point picks a slot in buttonPointObjects, or hides the button
    /// when null. OnSelect runs with the window when the button is clicked.
    /// </summary>
    public class ButtonInfo {
        // The places (buttonPointObjects) that the other guild lists give these buttons by number:
        // the join button at 2 and, beside it, the close button at 1.
        public enum BUTTON_STYLE {
            DANGER = 1,
            NEUTRAL = 2,
        }

        public ButtonInfo() { }

        public ButtonInfo(string text, int? point, System.Action<UIGuildInfoOfOther> action) {
            Text = text;
            Point = point;
            OnSelect = action;
        }

        public string Text { get; set; }
        public int? Point { get; set; }
        public System.Action<UIGuildInfoOfOther> OnSelect { get; set; }
    }

    /// <summary>
    /// By default only the close button shows: it sits at slot 0 and closes the window. The
    /// decision and cancel buttons are hidden and do nothing. Request uses these defaults when it
    /// is given null.
    /// </summary>
    public class RequestInfo {
        public RequestInfo() {
            CloseButton = new ButtonInfo(StringTableHelper.GetStringData(100, 17) /* 閉じる */, 0, wnd => wnd.Close());
            DecisionButton = new ButtonInfo(string.Empty, null, wnd => { });
            CancelButton = new ButtonInfo(string.Empty, null, wnd => { });
        }

        public ButtonInfo CloseButton { get; set; }
        public ButtonInfo DecisionButton { get; set; }
        public ButtonInfo CancelButton { get; set; }
    }

    public enum Type {
        CloseOnly,              // ボタンは閉じるボタンのみ
        JoinGuild,              // ギルド参加申請
        CandidateOfGuildMerger, // 合併検討
        RequestOfGuildMerger,   // 合併依頼
        MoveGuild,              // 移籍申請
    }

    [SerializeField]
    private UILabel guildNameLabel;

    // buttons
    [SerializeField]
    private UILabel closeLabel;

    [SerializeField]
    private UILabel decisionLabel;

    [SerializeField]
    private UILabel cancelLabel;

    /// <summary>
    /// Only each object's localPosition is used: SetupButton copies it onto the button placed in
    /// that slot.
    /// </summary>
    [SerializeField]
    private GameObject[] buttonPointObjects; // ボタンの座標を決める

    [SerializeField]
    private GameButton closeButton;

    [SerializeField]
    private GameButton decisionButton;

    [SerializeField]
    private GameButton cancelButton;

    /// <summary>
    /// Set by Request and read by SetupButton and by the three click handlers.
    /// </summary>
    private RequestInfo requestInfo;

    /// <summary>
    /// ウィンドウを開く
    /// </summary>
    protected override void OnOpen() {
    }

    /// <summary>
    /// Detaches from the current guild's model before closing, so a late change does not reopen the
    /// window.
    /// </summary>
    public override void Close() {
        Reset();
        base.Close();
    }

    /// <summary>
    /// Reset runs while GuildID still holds the previous guild, so the old model's handler is
    /// detached before GuildID is replaced at the end.
    /// </summary>
    public void Request(int guild_id, RequestInfo request) {
        if (request == null) {
            request = new RequestInfo();
        }

        // 初期化                
        Reset();

        this.requestInfo = request;

        // ギルド情報リクエスト
        GuildInfoModel info = GuildInfoModel.Get(guild_id);
        // Attached before the load request, so the handler is in place for the change that the
        // load produces.
        info.OnChange += OnChange;
        info.Request(guild_id);

        GuildID = guild_id;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Reset() {
        // 0 means Request has not run yet.
        if (GuildID == 0) {
            return;
        }

        GuildInfoModel info = GuildInfoModel.Get(GuildID);
        info.OnChange -= OnChange;
        info.Request(GuildID);
    }

    /// <summary>
    /// Every change reopens the window, so the profile appears once data arrives. RequestPage(page)
    /// with the same page switches the page objects at once.
    /// </summary>
    private void OnChange(GuildInfoModel guild_info_model) {
        this.Open();
        UpdateGuildInfo(guild_info_model);
        SetupButton();
        RequestPage(page);
    }

    /// <summary>
    /// from requestInfoを利用する
    /// </summary>
    private void SetupButton() {
        // A Point of 0 puts the button at buttonPointObjects[0]. A null Point hides it, but its
        // label is still set.
        closeButton.gameObject.SetActive(requestInfo.CloseButton.Point != null);
        if (requestInfo.CloseButton.Point != null) {
            closeButton.gameObject.transform.localPosition =
                buttonPointObjects[requestInfo.CloseButton.Point.Value].transform.localPosition;
        }
        closeLabel.text = requestInfo.CloseButton.Text;

        decisionButton.gameObject.SetActive(requestInfo.DecisionButton.Point != null);
        if (requestInfo.DecisionButton.Point != null) {
            decisionButton.gameObject.transform.localPosition =
                buttonPointObjects[requestInfo.DecisionButton.Point.Value].transform.localPosition;
        }
        decisionLabel.text = requestInfo.DecisionButton.Text;

        cancelButton.gameObject.SetActive(requestInfo.CancelButton.Point != null);
        if (requestInfo.CancelButton.Point != null) {
            cancelButton.gameObject.transform.localPosition =
                buttonPointObjects[requestInfo.CancelButton.Point.Value].transform.localPosition;
        }
        cancelLabel.text = requestInfo.CancelButton.Text;
    }

    /// <summary>
    /// Name and alliance are stored only from valid info, so invalid info leaves the previous
    /// values in place.
    /// </summary>
    public override void UpdateGuildInfo(GuildInfoModel info) {
        base.UpdateGuildInfo(info);
        if (info.IsValid) {
            GuildName = info.Name;
            AllianceID = info.MasterAllianceCode;

            guildNameLabel.text = GuildName;
        }
    }

    /// <summary>
    /// All three click handlers pass this window to the action held in requestInfo. The default
    /// actions for decision and cancel do nothing.
    /// </summary>
    private void OnDecision(GameObject gameobject) {
        requestInfo.DecisionButton.OnSelect(this);
    }

    private void OnCancel(GameObject gameobject) {
        requestInfo.CancelButton.OnSelect(this);
    }

    private void OnClose(GameObject gameobject) {
        requestInfo.CloseButton.OnSelect(this);
    }

    /// <summary>
    /// ギルド加入申請
    /// </summary>
    public void JoinGuild(UIGuildInfoOfOther wnd) {
        // 所属しているか
        var user = UserInfoModel.Get();
        // When IsJoinGuildFiled is set, the UIJoinGuildFiled window opens instead. Otherwise a
        // confirmation dialog, with text built from GuildName and AllianceID, sends the request on
        // OK.
        if (user.IsJoinGuildFiled) {
            WindowManager.PerformedToCreateAndWindow<UIJoinGuildFiled>(window => window.Open(), Window.WindowIndex.JoinGuildFiled);
        }
        else {
            CommonDialog.Open_OkCancel(
                user.GetJoinGuildDialodText(GuildName, AllianceID),
                () => {
                    // On success this window closes and a character drama plays. The guild menu is
                    // sent to its top page only if it is already the active window.
                    UserInfoModel.RequestFiledJoinGuild(GuildID, () => {
                        Close();

                        // キャラクタードラマの表示
                        UICharacterDrama.Play(CharacterDramaConstants.GuildMessage, 110, null);

                        if (WindowManager.IsActiveWindow(Window.WindowIndex.GuildMenu)) {
                            UIGuildMenu.Get(window => window.OpenByType(UIGuildMenu.GuildDisplayType.Top));
                        }
                    });
                },
                null);
        }
    }
}
