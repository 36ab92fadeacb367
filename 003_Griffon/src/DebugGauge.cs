using UnityEngine;


/// <summary>
/// Debug用HPゲージクラス
/// </summary>
public class DebugGauge : GaugeBase
{
	/// <summary>
	/// メインの値の最大値（100%体力のとき）
	/// </summary>
	public float m_dbgMaxValue = 100.0f;
	public float m_dbgNextValue = 50.0f;

	/// <summary>
	/// The debug values override MaxValue and NextValue every frame before the base update, so
	/// changes made in the inspector take effect at once.
	/// </summary>
	public override void Update()
	{
		//	Debugで設定した値を
		MaxValue  = m_dbgMaxValue;
		NextValue = m_dbgNextValue;
		
		base.Update();
	}
}
