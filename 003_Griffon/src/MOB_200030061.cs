/*
 * Variant of the MOB_200030041 leader whose Start replaces the counted follower IDs with 200030062
 * after base.Start.
 */
using UnityEngine;

/// <summary>
/// MOBコヨーテG：追加行動Type・3【ヘビィ】
/// 箱の中から登場する背景オブジェクト演出を含むコヨーテ
/// 子分のコヨーテNが移動速度遅めver.
/// </summary>
public class MOB_200030061 : MOB_200030041
{
	#region public method
	public override void Start()
	{
		base.Start();
		mobIdList = new System.Collections.Generic.List<uint>() { 200030062 };
	}

	#endregion // public method
}
