/*
 * Variant of the MOB_200030042 follower whose Start sets m_ParentName to MOB_200030051 once
 * base.Start has run.
 */
using UnityEngine;

/// <summary>
/// MOBコヨーテＮ：追加行動Type・3【ヘビィ】
/// 箱の中から登場する背景オブジェクト演出を含むコヨーテ
/// </summary>
public class MOB_200030052 : MOB_200030042 {
	//-------------------------------------------------------
	// MonoBehaviour
	//-------------------------------------------------------
	#region public method
	public override void Start()
	{
		base.Start();
		m_ParentName = "MOB_200030051";
	}

	#endregion // public method
}
