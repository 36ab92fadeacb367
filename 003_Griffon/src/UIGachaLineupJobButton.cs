using System;
using Solleren.Griffon.Network;
using UnityEngine;

/// <summary>
/// ガチャ ラインナップ職業ボタン
/// </summary>
public class UIGachaLineupJobButton : GriffonBehaviour
{
	/// <summary>
	/// ボタン
	/// </summary>
	[SerializeField]
	private GameButton button;

	/// <summary>
	/// 対象の職業
	/// </summary>
	[SerializeField]
	private JOB job = JOB.NONE;
	public JOB TargetJob
	{
		get
		{
			return this.job;
		}
	}

	/// <summary>
	/// サブかどうかのフラグ
	/// </summary>
	[SerializeField]
	private bool isSub;

	/// <summary>
	/// サブかどうかのフラグ
	/// </summary>
	public bool IsSub
	{
		get
		{
			return this.isSub;
		}
	}

	/// <summary>
	/// 選択されたら通知する処理
	/// </summary>
	public Action<UIGachaLineupJobButton> OnSelectJob;

	private void OnDestroy()
	{
		// Dropping subscribers keeps this button from holding the selection window alive after it
		// is destroyed.
		this.OnSelectJob = null;
	}

	/// <summary>
	/// 選択状態の表示をする
	/// </summary>
	/// <param name="is_select"></param>
	public void SetButtonSelect(bool is_select)
	{
		this.button.SetButtonSelect(is_select);
	}

	/// <summary>
	/// ロック状態を設定する
	/// </summary>
	/// <param name="is_lock">ロック</param>
	public void SetButtonLock(bool is_lock)
	{
		this.button.SetButtonLock(is_lock);
	}

	/// <summary>
	/// 指定の職業と一致しているかどうか
	/// </summary>
	/// <param name="select_job"></param>
	/// <param name="select_sub"></param>
	/// <returns></returns>
	public bool IsSelect(JOB select_job, bool select_sub)
	{
		// Both the job and the main/sub flag must match, since one job can have a main button and
		// a sub button.
		return select_job == this.job && select_sub == this.isSub; 
	}

	// ------------------------------------------
	// システム

	/// <summary>
	/// OnClickイベント - ボタン
	/// </summary>
	private void OnButtonClick(GameObject gameobject)
	{
		// OnSelectJob is cleared in OnDestroy, so the null check covers clicks after teardown.
		if (null != this.OnSelectJob)
		{
			this.OnSelectJob(this);
		}
	}
}
