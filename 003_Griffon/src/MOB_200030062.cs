/*
 * Variant of the MOB_200030042 follower; its Start sets m_ParentName to MOB_200030061 after
 * base.Start, so pattern-2 leader lookups use that name.
 */
using UnityEngine;

/// <summary>
/// MOBコヨーテＮ：追加行動Type・3【ヘビィ】
/// 箱の中から登場する背景オブジェクト演出を含むコヨーテ
/// 子分のコヨーテNが移動速度遅めver.
/// </summary>
public class MOB_200030062 : MOB_200030042
{
	//-------------------------------------------------------
	// MonoBehaviour
	//-------------------------------------------------------
	#region public method
	public override void Start()
	{
		base.Start();
		m_ParentName = "MOB_200030061";
	}

	#endregion // public method
}
