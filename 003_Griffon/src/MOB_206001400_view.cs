/*
 * Adds nothing to the base OnStart and activates no conditions.
 */
using UnityEngine;

/// <summary>
/// 拡散爆弾
/// </summary>
[AddComponentMenu("OnPlayAI/MOB_206001400_view")]
public class MOB_206001400_view : AIViewBase
{
	protected override void OnStart()
	{
		base.OnStart();
	}
}
