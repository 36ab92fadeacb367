#region Using Directives

using UnityEngine;

#endregion // Using Directives

/// <summary>
/// 経験値ゲージ
/// </summary>
public class StatusDetailExpGauge : GaugeBase
{
	public UILabel m_expLabel;

	// 初期化
	public override void Start ()
	{
	  
	}
	

	// 更新
	public override void Update ()
	{

	}
	void OnDestroy()
	{
		return;
	}


	/// <summary>
	/// 経験値を設定する
	/// </summary>
	/// <param name="currentExp"> 現時点での経験値　 </param>
	/// <param name="nextExp"> レベルアップまでに必要な経験値　</param>
	public void SetExp( int currentExp, int nextExp )
	{
		// The label always shows both numbers, e.g. "300 / 800", even when the gauge is set empty.
		this.m_expLabel.text = currentExp.ToString () + " / " + nextExp.ToString();
		
		// ゲージのMAXはnext exp
		// 表示する値は、current exp
		this.MaxValue = currentExp != 0 ? nextExp : 0;
		this.NextValue = currentExp;
		// Calls the base update directly because this class's own Update override is empty.
		base.Update ();
	}
}
