/*
 * Lets the player pick a job, and whether it is the sub job, for the lineup; the job buttons are
 * split across pages. Open reads the current choice from GachaModel, shows the matching page and
 * marks the selected button. Clicks only change SelectJob and SelectSub locally. The choice
 * reaches the model only through JobDecision, after an optional confirmation, while OnBack closes
 * without writing it.
 */
using UnityEngine;

/// <summary>
/// ガチャ ラインナップ最高確率 職業選択
/// </summary>
public class UIGachaLineupSelectJob : WindowBase
{
	/// <summary>
	/// 職業選択ボタン群
	/// </summary>
	[SerializeField]
	private UIGachaLineupJobButton[] jobButtons;

	/// <summary>
	/// 職業ページ群
	/// </summary>
	[SerializeField]
	private GameObject[] pageObjects;

	/// <summary>
	/// ページ切り替えボタン
	/// </summary>
	[SerializeField]
	private ChangePageBtn pageBtn;

	/// <summary>
	/// 選択職業
	/// </summary>
	private Solleren.Griffon.Network.JOB SelectJob = Solleren.Griffon.Network.JOB.MAX;
	
	/// <summary>
	/// サブ職業
	/// </summary>
	private bool SelectSub = false;

	/// <summary>
	/// ページ
	/// </summary>
	private int page;

	/// <summary>
	/// 最初の初期化関数
	/// </summary>
	private void Awake()
	{
		// 職業選択ボタンのコールバック作成
		foreach( UIGachaLineupJobButton button in this.jobButtons )
		{
			// Each button passes itself to the handler, so one handler reads the job and the sub
			// flag from the sender.
			button.OnSelectJob += this.OnSelectJob; 
		}

		// ページ切り替え時のコールバック
		if( this.pageBtn != null )
		{
			this.pageBtn.OnPageChange += this.OnUpdatePage; 
		}
	}

	/// <summary>
	/// 最後の破棄関数
	/// </summary>
	private void OnDestroy()
	{
		// ページ切り替え時のコールバック.
		if( this.pageBtn != null )
		{
			this.pageBtn.OnPageChange -= this.OnUpdatePage; 
		}
	}

	/// <summary>
	/// 職業ページ変換.
	/// </summary>
	/// <param name="category">JOB_CATEGORY.</param>
	/// <returns>ページのインデックス.</returns>
	private uint ConvertToPage(Solleren.Griffon.Network.JOB_CATEGORY category)
	{
		switch (category)
		{
		case Solleren.Griffon.Network.JOB_CATEGORY.ATTACK:
			{
				return 0;
			}
		case Solleren.Griffon.Network.JOB_CATEGORY.DEFINE:
			{
				return 1;
			}
		case Solleren.Griffon.Network.JOB_CATEGORY.SUPPORT:
			{
				return 2;
			}
		}
		// Any other category falls back to the first page.
		return 0;
	}

	/// <summary>
	/// ページを更新する
	/// </summary>
	/// <param name="page_index">参照するページのインデックス</param>
	private void OnUpdatePage(uint page_index)
	{
		this.page = (int)page_index;

		int length = this.pageObjects.Length;

		Griffon.PageInfo info = new Griffon.PageInfo();
		// Each page object counts as one page, so the page count equals pageObjects.Length and
		// only the object at index page stays active.
		info.Update(length, this.page, 1);
		info.UpdatePageBtn(this.pageBtn);

		for (int i = 0; i < length; ++i )
		{
			if (this.pageObjects[i] != null)
			{
				this.pageObjects[i].SetActive(i == this.page);
			}
		}
	}


	/// <summary>
	/// 職業選択された
	/// </summary>
	/// <param name="button">押下されたボタン</param>
	private void OnSelectJob(UIGachaLineupJobButton button)
	{
		this.UpdateJobSelect(button.TargetJob, button.IsSub);
	}
	
	/// <summary>
	/// ウィンドウを開いた後の処理
	/// </summary>
	public override void Open()
	{
		base.Open();
		Griffon.Models.GachaModel model = Griffon.Models.GachaModel.Get();

		// ページ更新.
		this.OnUpdatePage(this.ConvertToPage(model.LineupJobSelect.JobCategory()));

		// 選択状態を表示する
		this.UpdateJobSelect(model.LineupJobSelect, model.LineupPositionSub);

		// 選択先がオトモ以外かどうかのフラグ
		bool is_not_otomo = (model.LineupPositionSelect != 600000);
		// During the tutorial lottery every button is locked and keeps its current visibility.
		if (Griffon.Models.TutorialProgressionModel.IsDuringLot)
		{
			foreach (UIGachaLineupJobButton button in this.jobButtons)
			{
				button.SetButtonLock(true);
			}
		}
		else
		{
			// Main-job buttons are always shown; sub-job buttons are shown only when the chosen
			// position is not 600000, the value the position window stores from OnSelectAccessory.
			foreach (UIGachaLineupJobButton button in this.jobButtons)
			{
				// オトモの場合はサブ職業ボタンを表示しない
				button.gameObject.SetActive(!button.IsSub || (button.IsSub && is_not_otomo));
				button.SetButtonLock(false);
			}
		}
	}

	protected override void Opened()
	{
		base.Opened();
		EventTriggerExtensions.Event_Gacha_Enter_PremiumLineupSelect(
			new EventTrigger(new Griffon.EventPremiumLineupSelect(Griffon.EventPremiumLineupSelect.SelectType.Job)));
	}

	public override void Close()
	{
		base.Close();
		// The enter and exit events are sent from Opened and Close, both tagged as the job
		// selection.
		EventTriggerExtensions.Event_Gacha_Exit_PremiumLineupSelect(
			new EventTrigger(new Griffon.EventPremiumLineupSelect(Griffon.EventPremiumLineupSelect.SelectType.Job)));
	}

	/// <summary>
	/// 職業が選択された（モデル側は更新しない）.
	/// </summary>
	/// <param name="job">選択された職業</param>
	/// <param name="is_sub">サブ職業かどうか</param>
	private void UpdateJobSelect(Solleren.Griffon.Network.JOB job, bool is_sub)
	{
		// Only local state changes here; the model keeps its value until JobDecision.
		this.SelectJob = job;
		this.SelectSub = is_sub;
		foreach (UIGachaLineupJobButton button in this.jobButtons)
		{
			// A button is highlighted only when both its job and its sub flag match the choice.
			button.SetButtonSelect(button.IsSelect(job, is_sub));
		}
	}
	
	// -----------------------------------
	// ボタン押下イベント

	/// <summary>
	/// 決定ボタンイベント
	/// </summary>
	private void OnDecision(GameObject gameobject)
	{
		// サブ職業非開放時にサブ職業を選択している場合は確認する
		if (!EventScriptBase.IsSecondJob() && SelectSub)
		{
			// Cancel does nothing, so the window stays open with the sub job still selected.
			CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(63, 1006),
			() =>
			{// OKコールバック
				this.JobDecision();
			},
			() =>
			{// CANCELコールバック
				// 何もしない
			});
		}
		else
		{
			this.JobDecision();
		}
	}

	// 決定された時の処理
	private void JobDecision()
	{
		Griffon.Models.GachaModel model = Griffon.Models.GachaModel.Get();
		// The model is written before NotifyLineupSelectUpdate, so listeners read the new choice.
		model.LineupJobSelect = this.SelectJob;
		model.LineupPositionSub = this.SelectSub;
		model.NotifyLineupSelectUpdate();
		this.Close();
	}
	
	/// <summary>
	/// 戻るボタン
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnBack(GameObject gameobject)
	{
		// Leaving this way drops the local choice, and the model keeps its earlier values.
		this.Close();
	}
}
