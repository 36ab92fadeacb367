/*
 * Reveals a road's icons either all at once or one by one with timed delays, and then calls a
 * finish callback, which the map scene uses to open the destination area. SetVisible toggles the
 * icon roots for difficulty filtering, independently of the reveal.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ホームとエリアの間にある黒い矢印のアニメーション処理
/// </summary>
public class AreaRoad : GriffonBehaviour
{
	[SerializeField]
	float beginWaitTime = 0;

	[SerializeField]
	float intervalTime = 0;

	[SerializeField]
	float endWaitTime = 0;

	[SerializeField]
	GameObject[] icons;

	[SerializeField]
	GameObject[] iconRoots;

	void Update()
	{
		
	}

	public void Open(bool enableAnimation, System.Action onFinished)
	{
		if (enableAnimation)
		{
			StartCoroutine(ExecAnimation(onFinished));
		}
		else
		{
			foreach (var icon in icons)
			{
				UIUtility.SwitchToEnableOfChildrenWidgets(icon, true);
			}
			if (onFinished != null)
			{
				onFinished();
			}
		}
	}

	IEnumerator ExecAnimation(System.Action onFinished)
	{
		foreach (var icon in icons)
		{
			icon.SetActive(false);
		}

		yield return new WaitForSeconds(beginWaitTime);

		// The total time before onFinished is beginWaitTime + (icons.Length − 1) × intervalTime +
		// endWaitTime. For example, values of 0.5, 0.2 and 1 with four icons give 2.1 seconds.
		for (int i = 0; i < icons.Length; i++)
		{
			if (i != 0)
			{
				yield return new WaitForSeconds(intervalTime);
			}

			GameObject icon = icons[i];
			icon.SetActive(true);
			Animation anim = icon.animation;
			if (anim != null)
			{
				// Rewind restarts an animation that may already have played.
				anim.Rewind();
				anim.Play();
			}
		}

		yield return new WaitForSeconds(endWaitTime);

		if (onFinished != null)
		{
			onFinished();
		}
	}

	public void SetVisible(bool visible)
	{
		for (int i = 0; i < iconRoots.Length; i++)
		{
			iconRoots[i].SetActive(visible);
		}
	}
}
