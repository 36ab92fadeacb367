/*
 * Shows one bounty row of the quest result: standard, drop, rank and total values, an optional
 * penalty and an optional buff balloon, and for the experience bounty a nested gauge display.
 * Setup only writes text and stores visibility flags; Open applies those flags, so Setup must run
 * first. StartRendition runs a coroutine that waits on the nested experience display, and
 * EndRendition stops it and forces both to their finished state. Callers poll IsRenditionDone to
 * learn when the row has finished.
 */
using UnityEngine;
using System;
using System.Collections;
using Griffon.Models;

public class UIBtlQuestResultBountyItem : WindowBase {

    public bool IsRenditionDone { get; private set; }

    [SerializeField] private UILabel Bounty;
    [SerializeField] private UILabel Drop;
    [SerializeField] private UILabel Rank;
    [SerializeField] private UILabel Sum;
    [SerializeField] private UILabel Penalty;
    [SerializeField] private GameObject PenaltyRoot;
    [SerializeField] private GameObject Balloon;
    [SerializeField] private UILabel BuffLabel;
    [SerializeField] private UIBtlQuestResultBountyItemExp ExpUI;

    private bool isPenaltyShow;
    private bool isBuffShow;

    /// <summary>
    /// 報酬表示をセットアップする
    /// </summary>
    /// <param name="bounty">報酬データ</param>
    public void Setup(QuestResultModel.Bounty bounty, string buffformat)
    {
        Bounty.text = string.Format("+{0:d}", bounty.StandardValue);
        Drop.text   = string.Format("+{0:d}", bounty.DropValue);
        Rank.text   = string.Format("+{0:d}", bounty.RankValue);
        Sum.text    = string.Format("+{0:d}", bounty.TotalValue);

        // The penalty row is shown only for a non-zero penalty, and its label gets a leading minus
        // sign, so a penalty of 30 reads "-30".
        isPenaltyShow = (bounty.PenaltyValue != 0);
        Penalty.text = string.Format("-{0:d}", bounty.PenaltyValue);

        if (bounty.Type == QuestResultModel.Bounty.BountyType.Exp) {
            ExpUI.SetupModel();
        }

        // ドロップ報酬ボーナスレベルの日本語文字列が長く、
        // 使用していない場合も縦幅が伸びてしまうため、使っていない場合は非表示にする
        if (BuffLabel != null) {
            // An empty format or a zero rate hides the balloon; when BuffLabel is unassigned the
            // flag keeps its previous value, false by default.
            isBuffShow = ( !string.IsNullOrEmpty(buffformat) && Mathf.Abs(bounty.BuffRate) > float.Epsilon );
            if (isBuffShow) {
                BuffLabel.text = string.Format( buffformat, bounty.BuffRate );
            }
        }
    }

    public override void Open()
    {
        base.Open();
        PenaltyRoot.SetActive(isPenaltyShow);
        if (ExpUI != null) { ExpUI.Open(); }
        if (Balloon != null) {
            Balloon.gameObject.SetActive(isBuffShow);
        }
    }

    public override void Close()
    {
        // Stopping the rendition first leaves IsRenditionDone true and the nested gauge snapped to
        // its end before the windows close.
        EndRendition();

        if (ExpUI != null) { ExpUI.Close(); }
        base.Close();
    }

    public void StartRendition()
    {
        // Without an experience display there is nothing to animate, so the row counts as done at
        // once.
        if (ExpUI == null) {
            IsRenditionDone = true;
            return;
        }
        // Started by name so that the string overload of StopCoroutine in EndRendition can stop
        // it.
        StartCoroutine("UIRendition");
    }

    public void EndRendition() {
        StopCoroutine("UIRendition");

        IsRenditionDone = true;

        if (ExpUI == null) { return; }
        ExpUI.EndRendition();
    }

    IEnumerator UIRendition()
    {
        IsRenditionDone = false;

        ExpUI.StartRendition();
        while (!ExpUI.IsRenditionDone) {
            yield return 0;
        }

        IsRenditionDone = true;
    }
}
