/*
 * Shared guild profile window. It fills labels, an experience gauge, a contribution graph and the
 * master's face from a GuildInfoModel, and pages through a set of page objects using a fade. Open
 * calls the virtual OnOpen hook, which subclasses use to load their data. UpdateGuildInfo does
 * nothing when the info is invalid. RequestPage clamps the target page and locks the back and next
 * buttons at the ends. It then switches at once when the page is unchanged, or after the fade-out
 * otherwise. The page field holds the shown page and is read by the page buttons and by
 * subclasses.
 */
using UnityEngine;
using GriffonData;
using Griffon.Models;

public class UIGuildInfoBase : WindowBase {

    /// <summary>
    /// One object per page. ChangePage activates only the object whose index equals page.
    /// </summary>
    [SerializeField]
    private GameObject[] pageObjects;

    [SerializeField]
    private UIAnimationFade pageFade;

    [SerializeField]
    private GameButton pageBackBtn;

    [SerializeField]
    private GameButton pageNextBbtn;

    [SerializeField]
    private UILabel pageLabel;


    [SerializeField]
    private UILabel memberCountLabel;

    [SerializeField]
    private UILabel masterNameLabel;

    [SerializeField]
    private UILabel DescriptionLabel;

    [SerializeField]
    private UILabel guildRankNameLabel;

    [SerializeField]
    private UILabel gExpLabel;

    [SerializeField]
    private UILabel ContributionValuesLabel;

    [SerializeField]
    private ExpGauge gexpGauge;

    [SerializeField]
    private UILineGraph contributionValuesGraph;

    [SerializeField]
    private UIMemberFace masterFace;

    [SerializeField]
    private UILabel dayGExpLabel;

    [SerializeField]
    private UILabel dayVsCountLabel;

    [SerializeField]
    private UILabel dayWinCountLabel;

    [SerializeField]
    private UILabel dayWinRateLabel;

    [SerializeField]
    private UILabel dayLoseCountLabel;


    [SerializeField]
    private UILabel rankingNumberLabel;


    [SerializeField]
    private UILabel totalGExpLabel;

    [SerializeField]
    private UILabel totalVsCountLabel;

    [SerializeField]
    private UILabel totalWinCountLabel;

    [SerializeField]
    private UILabel totalWinRateLabel;

    [SerializeField]
    private UILabel totalLoseCountLabel;

    /// <summary>ページid</summary>
    protected int page = 0;

    public override void Open() {
        base.Open();

        OnOpen();
    }

    /// <summary>
    /// Empty hook run at the end of Open. Subclasses override it to fetch and show their data.
    /// </summary>
    protected virtual void OnOpen() {

    }

    public override void Close() {
        base.Close();
    }

    /// <summary>
    /// ギルドプロフィールページを閉じる
    /// </summary>
    /// <param name="gameobject"></param>
    private void OnGuildInfoClose(GameObject gameobject) {
        Close();
    }

    /// <summary>
    /// Returns at once for invalid info, so the labels keep whatever they showed before.
    /// </summary>
    public virtual void UpdateGuildInfo(GuildInfoModel info) {
        if (!info.IsValid) {
            return;
        }

        // ギルドメンバー
        SetLabelText(memberCountLabel, string.Format("{0:d} / {1:d}", info.Population, info.MaxPopulation));

        // メッセージ
        SetLabelText(DescriptionLabel, info.Description);

        //ギルドランク
        SetLabelText(guildRankNameLabel, info.RankMaster.name); //デバッグ情報

        //総獲得ギルド経験値
        SetLabelText(gExpLabel, info.TotalExperience.ToString());

        // 現在の貢献度
        SetLabelText(ContributionValuesLabel, info.Contribution.ToString()); //デバッグ情報

        //本日獲得ギルド経験値
        SetLabelText(dayGExpLabel, info.TodayExperience.ToString());

        //本日VS数
        SetLabelText(dayVsCountLabel, info.TodayGames.ToString());

        //本日WIN数
        SetLabelText(dayWinCountLabel, info.TodayWins.ToString());

        // Win rate as a whole percentage, truncated: 7 wins in 9 games gives 77.7…, shown as 77.
        // With no games the rate is 0, which avoids dividing by zero.
        int work_num = (info.TodayGames != 0) ?
            (int)(((float)info.TodayWins / (float)info.TodayGames) * 100) :
            0;
        // Percentage format string from the string table, reused below for the total win rate.
        StringData per = new StringData(58, 2);
        SetLabelText(dayWinRateLabel, string.Format(StringTableHelper.GetStringData(per), work_num));

        //本日LOSE数
        SetLabelText(dayLoseCountLabel, info.TodayLosses.ToString());


        //総ギルドランキング
        SetLabelText(rankingNumberLabel, info.TotalRanking.ToString());


        //総獲得報酬経験値
        SetLabelText(totalGExpLabel, info.TotalExperience.ToString());

        //総VS数
        SetLabelText(totalVsCountLabel, info.TotalGames.ToString());

        //総WIN数
        SetLabelText(totalWinCountLabel, info.TotalWins.ToString());


        // Total win rate, truncated the same way: 30 wins in 40 games gives 75, and 0 wins gives
        // 0.
        work_num = (info.TotalWins != 0) ?
            (int)(((float)info.TotalWins / (float)info.TotalGames) * 100) :
            0;
        SetLabelText(totalWinRateLabel, string.Format(StringTableHelper.GetStringData(per), work_num));


        //総LOSE数
        SetLabelText(totalLoseCountLabel, info.TotalLosses.ToString());

        // Experience earned inside the current rank: the guild total minus the rank's totalExp.
        // For example, 1500 − 1200 = 300, shown on the gauge against the rank's requiredExp.
        int next = info.TotalExperience - info.RankMaster.totalExp;
        gexpGauge.SimpleDisp(next, info.RankMaster.requiredExp);

        // The master's name and face both come from the member info looked up by MasterID.
        MemberInfoModel master_info = MemberInfoModel.Get(info.MasterID);
        SetLabelText(masterNameLabel, master_info.Name); //デバッグ情報

        MemberInfoModel member_info_model = MemberInfoModel.Get(info.MasterID);
        masterFace.SetFace(member_info_model);

        // The graph is optional; layouts without one skip it.
        if (contributionValuesGraph != null) {
            contributionValuesGraph.Setup(info.ContributionGraph);
        }
    }

    /// <summary>
    /// A null label is ignored, so layouts may leave out any of the labels this class fills.
    /// </summary>
    private void SetLabelText(UILabel label, string text) {
        if (label == null) {
            return;
        }
        label.text = text;
    }

    /// <summary>
    /// ページをリクエストする
    /// </summary>
    /// <param name="request_page">リクエストしたいページ</param>
    protected void RequestPage(int request_page) {

        //範囲外をチェック
        int page_count = pageObjects.Length;
        // With 3 pages, a request for -1 becomes 0, which locks the back button. A request for 2
        // stays 2, and because 2 + 1 equals 3, the next button is locked.
        int next = UnityEngine.Mathf.Clamp(request_page, 0, page_count);

        pageBackBtn.SetButtonLock(next == 0);
        pageNextBbtn.SetButtonLock(next + 1 == page_count);

        string page_text = string.Format("{0:d} / {1:d}", next + 1, page_count);

        // When the requested page equals the current one, as when a subclass re-applies page, the
        // page objects are set at once. Otherwise the switch waits for the fade: if RequestChange
        // returns true, page is set and the pages switch in OnFadeOutFinished; if it returns
        // false, page keeps its old value.
        if (page == request_page) {
            ChangePage();
            page = next;
            SetLabelText(pageLabel, page_text);
        }
        else if (pageFade.RequestChange()) {
            //ページ変更
            pageFade.OnFadeOutFinished = obj => {
                //フェードアウト終了時にフェードアウトに移行
                page = next;
                SetLabelText(pageLabel, page_text);
                ChangePage();
            };
        }

        SetLabelText(pageLabel, page_text); //デバッグ情報
    }

    /// <summary>
    /// ページを形式的に切り替える
    /// </summary>
    private void ChangePage() {
        // Turns on only the object at index page and turns off every other one, so one page shows
        // when page is in range.
        int i = 0;
        foreach (GameObject obj in pageObjects) {
            obj.SetActive(page == i++);
        }
    }

    /// <summary>
    /// ページ戻るButtonが押されたら呼ばれる
    /// </summary>
    /// <param name="gameobject">ボタンのオブジェクト</param>
    private void OnPageBack(GameObject gameobject) {
        // Steps back one page. RequestPage clamps the index and updates the button locks.
        RequestPage(page - 1);
    }

    /// <summary>
    /// ページ次へButtonが押されたら呼ばれる
    /// </summary>
    /// <param name="gameobject">ボタンのオブジェクト</param>
    private void OnPageNext(GameObject gameobject) {
        // Steps forward one page through the same clamp and button locks.
        RequestPage(page + 1);
    }
}
