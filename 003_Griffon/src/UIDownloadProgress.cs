/*
 * Shows asset bundle download progress as a percentage. OnBegin sets the file count as Max, each
 * finished file adds one to Value, and each change rewrites the label. An error opens an OK dialog
 * and calls ErrorCallback, and the screen is kept awake while the window is enabled.
 */
using UnityEngine;
using System;

/// <summary>
/// ダウンロード全体用
/// </summary>
public class UIDownloadProgress : WindowBase, IAssetBundleDownloadNotify
{
	#region インスペクタ変数
	[SerializeField] UILabel countLabel;    // ダウンロード数
	[SerializeField] UILabel debugPathLabel;

	[SerializeField] UIDownloadGauge gauge;
	#endregion


    public System.Action ErrorCallback;
	int _maxValue;
	int _nowValue;
	/// <summary>
	/// Stored in the gauge when one is assigned, otherwise in the backing field; both setters
	/// refresh the label.
	/// </summary>
	public int Max
	{
		get
		{
			if(gauge != null)
				return (int)gauge.BarMaxValue;
			return _maxValue;
		}
		set
		{
			if(gauge != null)
				gauge.BarMaxValue = value;
			else
				_maxValue = value;
			
			UpdateLabel();
		}
	}
	public int Value
	{
		get
		{
			if(gauge != null)
				return (int)gauge.BarValue;
			return _nowValue;
		}
		set
		{
			if(gauge != null)
				gauge.BarValue = value;
			else
				_nowValue = value;
			
			UpdateLabel();
		}
	}
	
	protected void UpdateLabel()
	{
		int percen = 0;
		// Max 0 shows 0%, and Max equal to Value shows 100%. Otherwise the ratio is truncated, so
		// 3 of 8 files shows 37%.
		if(Max != 0)
		{
			if(Max == Value)
			{
				percen = 100;
			}
			else
			{
				percen = (int)((float)Value / (float)Max * 100);
			}
		}
		
		countLabel.text = string.Format("{0}%", percen);
	}
	
	/// <summary>
	/// ダウンロード開始
	/// </summary>
	/// <param name="downloadFileCount">ダウンロードファイルカウント</param>
	public void OnBegin(int downloadFileCount)
	{
		// Value is reset before Max, so the label shows the new count only after the second
		// assignment.
		Value = 0;
		Max   = downloadFileCount;		
	}

	/// <summary>
	/// ファイルダウンロード開始時通知
	/// </summary>
	public void OnFileDownloadStart(string fileName)
	{
	}

	/// <summary>
	/// ファイルダウンロード完了時通知
	/// </summary>
	public void OnFileDownloadEnd(string fileName)
	{
		Value ++;
	}

	/// <summary>
	/// エラー時通知
	/// </summary>
	/// <param name="errorMessage">エラーメッセージ</param>
	public void OnError(string errorMessage)
	{
		// The dialog has no callback, so its OK button closes it.
		CommonDialog.Open_Ok(StringTableHelper.GetStringData(4u, 2u), null);

        if (ErrorCallback != null)
        {
            ErrorCallback();
        }
	}

	/// <summary>
	/// 完了時通知
	/// </summary>
	public void OnComplete()
	{
	}


    void OnEnable()
    {
        // ロード中スリープ状態を防止
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    protected override void OnDisable()
    {
        // Restores the system sleep setting that OnEnable overrode.
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        base.OnDisable();
    }
}
