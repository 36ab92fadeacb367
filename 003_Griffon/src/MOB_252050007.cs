using UnityEngine;

/// <summary>
/// 【マウト火山】深淵のオルトロス　AI
/// </summary>
public class MOB_252050007 : MOB_252050003
{
	/// <summary>
	/// Only the breath-dodge wait differs from the parent AI; all behaviour comes from
	/// MOB_252050003.
	/// </summary>
	public MOB_252050007()
			: base()
	{
		// ブレス回避時間
		m_WaitTime1 = 12f;
	}
}
