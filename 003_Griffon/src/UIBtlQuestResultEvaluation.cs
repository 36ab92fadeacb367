/*
 * Shows the quest evaluation section: one item per evaluation entry plus the overall rank, then,
 * where the quest tracks progress, a progress window. SetupModel builds the items from the shared
 * result model and must run before Open, which starts ResultUIRendition. A touch sets isSkip,
 * which cuts the wait and the rank animation short. Closed destroys the items SetupModel created
 * and removes the progress window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIBtlQuestResultEvaluation : UIBtlQuestResultItem {
    [SerializeField]
    private GameObject PrefabEvaluationNumber;

    [SerializeField]
    private UILineUp LineupRoot;

    [SerializeField]
    private UIBtlQuestRank RankSprite;

    [SerializeField]
    private TweenScale RankAnim;

    [SerializeField]
    private float RenditionWaitTime = 1f;
    private float waitTime;

    private List<WindowBase> evaluationList = new List<WindowBase>();

    public override void SetupModel()
    {
        // The list is cleared here; the item objects it held are destroyed only in Closed.
        evaluationList.Clear();

        Griffon.Models.QuestResultModel model = Griffon.Models.QuestResultModel.Myself;
        int index = 0;
        foreach (Griffon.Models.QuestResultModel.Evaluation eval in model.EvalutionList) {
            GameObject item = MakeEvaluationItem(eval);
            if (item != null) {
                UILineUpItem svc = item.GetComponent<UILineUpItem>();
                // Each item gets its position in the evaluation list and the lineup it belongs to.
                svc.m_listIndex = index;
                svc.m_linkLineUp = LineupRoot;
            }
            WindowBase window = item.GetComponent<WindowBase>();
            if (window != null) {
                evaluationList.Add(window);
            }
            index++;
        }

        // ランクの設定
        RankSprite.SetRank(model.ResultRank);
    }

    private GameObject MakeEvaluationItem(Griffon.Models.QuestResultModel.Evaluation evaluation)
    {
        GameObject itemObj = null;
        itemObj = UIUtility.Instantiate(LineupRoot.gameObject, PrefabEvaluationNumber);
        UIBtlQuestResultEvaluationItem itemCtrl = itemObj.GetComponent<UIBtlQuestResultEvaluationItem>();
        itemCtrl.Setup(evaluation);

        return itemObj;
    }

    public override void Open()
    {
        base.Open();

        StartCoroutine(ResultUIRendition());
    }

    protected override void Closed ()
    {
        base.Closed ();
        foreach (WindowBase wnd in evaluationList) {
            if (wnd != null && wnd.gameObject != null) {
                Destroy(wnd.gameObject); 
            }
        }

        WindowManager.Delete(Window.WindowIndex.QuestResultProgress);
    }

    IEnumerator ResultUIRendition()
    {
        IsRenditionDone = false;

        // Items are positioned before being hidden, and the rank stays hidden until the wait below
        // ends.
        LineupRoot.Reposition();
        RankSprite.gameObject.SetActive(false);
        foreach (WindowBase itemWnd in evaluationList){
            itemWnd.gameObject.SetActive(false);
        }
        waitTime = RenditionWaitTime;

		UIBtlResultTouch.EnableResultSkip( this.CallbackTouch );

        foreach (WindowBase itemWnd in evaluationList) {
            itemWnd.Open();
        }
        // Waits RenditionWaitTime seconds of frame time, one second by default, or until a touch
        // skips.
        while (waitTime > 0 && !isSkip) {
            waitTime -= Time.deltaTime;
            yield return 0;
        }

        RankSprite.gameObject.SetActive(true);

        // After a skip the rank tween is not played; the lines after this block force its end
        // state either way, tween off and scale one.
        if (!isSkip) {
            if (this.RankAnim != null) {
                this.RankAnim.Reset();
                this.RankAnim.Play(true);
            }
            if (this.RankAnim != null) {
                while (this.RankAnim.enabled && !isSkip) {
                    yield return 0;
                }
            }
        }

        this.RankAnim.enabled = false;
        this.RankAnim.gameObject.transform.localScale = Vector3.one;

        // The progress window, if any, must close before this section counts as done.
        yield return StartCoroutine(RunShowResultProgress());

        IsRenditionDone = true;
    }

    private bool isSkip { get; set; }
    private void CallbackTouch()
    {
        isSkip = true;
    }

    IEnumerator RunShowResultProgress()
    {
        Griffon.Models.QuestResultModel result = Griffon.Models.QuestResultModel.Myself;
        GriffonData.QuestTableItem tableItem = QuestTableHelper.GetQuestInfo(result.QuestId);
        // No window when the quest has no table entry or does not use progress.
        if (null == tableItem ||
            !QuestTableHelper.IsEnableProgress(tableItem)) 
        {
            yield break;
        }

        if (!result.IsProgressUpdate) {
            // 進捗状況はまだMMOで変更していないので、クリア済みの進捗状況をチェックする（ステージ選択時に進捗状況はチェックされる）
            Solleren.Griffon.Quest.QuestParam param = QuestParamManager.FindQuestParam(result.QuestId);
            int progress = QuestParamManager.GetProgress(param);
            if (progress >= 100) {                      // クリア状態
                yield break;
            }
        }

        UIBtlQuestResultProgress btlResultprgWnd = null;
        // Window creation reports through a callback, so the coroutine polls for it before setting
        // it up.
        WindowManager.PerformedToCreateAndWindow<UIBtlQuestResultProgress>(
            (window) => { btlResultprgWnd = window; }, Window.WindowIndex.QuestResultProgress );
        while (btlResultprgWnd == null) { yield return null; }

        btlResultprgWnd.SetupModel();
        btlResultprgWnd.Open();

        while (btlResultprgWnd.IsOpen()) {
            yield return null;
        }

        WindowManager.Delete(Window.WindowIndex.QuestResultProgress);

        yield break;
    }

}
