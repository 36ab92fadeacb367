using UnityEngine;

/// <summary>
/// ダウンロード専用ゲージ
/// </summary>
public class UIDownloadGauge:GaugeBase
{
	/// <summary>
	/// 値の最大値
	/// </summary>
	public float BarMaxValue
	{
		// These forward to the GaugeBase fields; BarValue sets the target value that the gauge
		// moves toward.
		get { return MaxValue ;}
		set{MaxValue = value;}
	}

	/// <summary>
	///  ゲージのプログレス値
	/// </summary>
	public float BarValue
	{
		get { return NextValue;}
		set{NextValue = value;}
	}
	
	public bool IsGaugeUpdate
	{
		get { return IsUpdate;}
	}
}
