/*
 * Animates the experience gauge of the result screen from the experience held before the quest to
 * the new total, stepping through each level gained. SetupModel reads the shared result model and
 * places the gauge; StartRendition begins the gauge animation and the ExpRendition coroutine, and
 * the gauge is given OnLevelup as its callback, which shows the level-up window for one level and
 * restarts the animation in the next level. A touch calls EndRendition, which snaps the gauge to
 * the final position. nextTotalExp, totalLevelExp and DisplayLevel are shared by all these steps,
 * and Update shows the remaining experience every frame.
 */
using Griffon.Models;
using GriffonData;

using System.Collections;
using UnityEngine;

/// <summary>
/// ボーナス画面の取得経験値の表示
/// </summary>
public class UIBtlQuestResultBountyItemExp : GriffonBehaviour
{
	[SerializeField]
	private LevelUpGauge        Gauge;
	[SerializeField]
	private UILabel             ExpBalance;

    private int nextTotalExp;
    /// <summary>
    /// Cumulative experience at the start of the level the gauge is in; gauge values are relative
    /// to it.
    /// </summary>
    private int totalLevelExp;

    private QuestResultModel                model;
    private UIBtlQuestResultLevelup         levelupUI;
	private bool isLevelupRenditionRinning;

    public bool IsRenditionDone {
        get;
        private set;
    }

    /// <summary>
    /// 表示中の冒険者レベル
    /// </summary>
    public uint DisplayLevel { get; set; }

    /// <summary>
    /// 表示データのセットアップ
    /// </summary>
    public void SetupModel()
    {
        model = QuestResultModel.Myself;
        QuestResultModel.Bounty bounty = model.Exp;

        IsRenditionDone = false;

        DisplayLevel = model.BeforeLevel;
        nextTotalExp = (int)(model.BeforeTotalExp + bounty.TotalValue);

        // At the level cap the target becomes the cap level's starting total, so experience past
        // the cap is not animated.
        if (model.IsLevelCap) {
            LevelParamInfo info = model.GetAfterLevelData().LevelupInfo;
            nextTotalExp = info.totalExp;
        }

        QuestResultModel.Levelup levelData = GetLevelupData(DisplayLevel);
        totalLevelExp = levelData.LevelupInfo.totalExp;

        // The gauge position is relative to the level start: with a before total of 130 and a
        // level starting at 100 that needs 50, the gauge starts at 30 of 50.
        Gauge.SetNowGauge(
            (int)model.BeforeTotalExp - levelData.LevelupInfo.totalExp,
            (float)(uint)levelData.LevelupInfo.needExp 
        );
    }

    /// <summary>
    /// 表示をオープン
    /// </summary>
    public void Open()
    {
        if (levelupUI != null) {
            levelupUI.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// クローズ
    /// </summary>
    public void Close()
    {
        if (levelupUI != null) {
            levelupUI.Close();
        }
    }

    /// <summary>
    /// 演出を開始する
    /// </summary>
    public void StartRendition()
    {
        QuestResultModel.Levelup data = GetLevelupData(DisplayLevel);
        totalLevelExp = data.LevelupInfo.totalExp;
        // Animates within the current level from the before position toward the target; the target
        // can lie beyond needExp when one or more levels are gained.
        StartGaugeAnimation(
            (int)model.BeforeTotalExp - totalLevelExp,
            (nextTotalExp - totalLevelExp),
            data.LevelupInfo.needExp
        );

        StartCoroutine("ExpRendition");
    }

    /// <summary>
    /// 演出を終了する
    /// </summary>
    public void EndRendition()
    {
        // Walks upward from the displayed level to the level whose range contains the target, then
        // snaps the gauge there. Example: level rows starting at 100 (need 50) and 150 (need 60)
        // with a target of 170 stop at the second, setting 20 of 60. DisplayLevel itself is not
        // advanced, so ExpRendition later sees it differ from AfterLevel and shows the level-up
        // window for the whole jump.
        uint displayLevel = DisplayLevel;
        for (; ; ) 
		{
            QuestResultModel.Levelup levelData = GetLevelupData(displayLevel);
            totalLevelExp = levelData.LevelupInfo.totalExp;
            if (nextTotalExp < totalLevelExp + levelData.LevelupInfo.needExp) {
                Gauge.SetNowGauge(
                    (nextTotalExp - totalLevelExp),
                    levelData.LevelupInfo.needExp
                );
                break;
            }
            displayLevel++;
        }
    }

	/// <summary>
	/// あと何ポイント経験値が必要か
	/// </summary>
	private int GetBalanceExp()
	{
		// Remaining experience to the target: with a target of 170, a level start of 150 and the
		// gauge at 5, 15 remain. ExpRendition waits for this to reach zero.
		return nextTotalExp - totalLevelExp - (int)Gauge.Now;
	}

	/// <summary>
	/// 毎フレーム更新
	/// </summary>
	private void Update()
	{
		ExpBalance.text = this.GetBalanceExp().ToString();
	}

	private void StartGaugeAnimation(int startExp, int targetExp, int nextLevelExp)
	{
		Gauge.StartGaugeAnimation(this.OnLevelup, startExp, targetExp, nextLevelExp);	
	}
    
    /// <summary>
    /// 演出のメインEnumerator
    /// </summary>
    IEnumerator ExpRendition()
    {
        IsRenditionDone = false;

        // Touch to skip is allowed while the gauge runs; it is disabled whenever a level-up window
        // is on screen.
        UIBtlResultTouch.EnableResultSkip(CallbackTouch);

        while (GetBalanceExp() != 0) {
            yield return null;
        }

		// A level-up started by the gauge callback must finish before the final level check.
		while (this.isLevelupRenditionRinning)
		{
            yield return null;
		}

        // Reached when the gauge did not step through every level itself, for example after a
        // skip; one window then covers the levels from DisplayLevel to AfterLevel. An AfterLevel
        // of 0 shows no window.
        if (model.AfterLevel != 0 && model.AfterLevel != DisplayLevel)
        {
            UIBtlResultTouch.DisableResultSkip(CallbackTouch);
            yield return StartCoroutine(WaitLevelupUI(DisplayLevel, model.AfterLevel));
        }

        IsRenditionDone = true;
    }

    private void CallbackTouch()
    {
        EndRendition();
    }
    
    /// <summary>
    /// レベルアップ演出開始のコールバック関数
    /// </summary>
	public void OnLevelup()
	{
		StartCoroutine("LevelupRendition");
    }

    /// <summary>
    /// レベルアップの演出
    /// </summary>
    private IEnumerator LevelupRendition()
    {
		// The flag stays set until the next level's animation has begun, so ExpRendition cannot
		// finish in between.
		this.isLevelupRenditionRinning = true;
		UIBtlResultTouch.DisableResultSkip(CallbackTouch);

        yield return StartCoroutine(WaitLevelupUI(DisplayLevel, DisplayLevel + 1));

        DisplayLevel++;

        QuestResultModel.Levelup nextLevelData = GetLevelupData(DisplayLevel);
        totalLevelExp = nextLevelData.LevelupInfo.totalExp;
        // The gauge restarts from zero in the new level, solleren at what is left of the target.
        StartGaugeAnimation(0, (nextTotalExp - totalLevelExp), nextLevelData.LevelupInfo.needExp);
		this.isLevelupRenditionRinning = false;
        UIBtlResultTouch.EnableResultSkip(CallbackTouch);

        QuestResultModel resultModel = QuestResultModel.Myself;
        // When this level-up reaches the capped final level a character scene plays, with 200
        // passed for a second job character and 100 otherwise.
        if (resultModel.IsLevelCap && DisplayLevel == resultModel.AfterLevel) {
            Solleren.Griffon.Network.CharacterInfo charaInfo = UserInfoModel.Get().GetSelectedCharacter();
            if (EventScriptBase.IsSecondJob(charaInfo)) {
                yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.LevelCap, 200, null, null));
            }

            else {
                yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.LevelCap, 100, null, null));
            }
        }
    }

    /// <summary>
    /// レベルアップ演出の終了を待つ
    /// </summary>
    private IEnumerator WaitLevelupUI(uint BeforeLevel, uint AfterLevel)
    {
        // The window arrives through a creation callback, so the coroutine polls until levelupUI
        // is set.
        WindowManager.PerformedToCreateAndWindow<UIBtlQuestResultLevelup>(
            (window) => { levelupUI = window; },
            Window.WindowIndex.QuestResultLevelup);

        while (levelupUI == null) {
            yield return null;
        }

        levelupUI.Setup(BeforeLevel, AfterLevel);
        levelupUI.Open();

        // Resumes only after the level-up window has closed.
        while (levelupUI.IsOpen()) {
            yield return null;
        }
    }
    
    private QuestResultModel.Levelup GetLevelupData(uint level) {
        return model.GetLevelData(level);
    }
}
