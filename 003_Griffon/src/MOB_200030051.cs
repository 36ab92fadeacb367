/*
 * Variant of the MOB_200030041 leader whose Start makes the follower count look for mob ID
 * 200030052.
 */
using UnityEngine;

/// <summary>
/// MOBコヨーテG：追加行動Type・3【ヘビィ】
/// 箱の中から登場する背景オブジェクト演出を含むコヨーテ
/// </summary>
public class MOB_200030051 : MOB_200030041
{
	#region public method
	public override void Start()
	{
		base.Start();
		mobIdList = new System.Collections.Generic.List<uint>() { 200030052 };
	}

	#endregion // public method
}
