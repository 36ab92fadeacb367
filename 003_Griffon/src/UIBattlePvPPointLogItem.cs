/*
 * Holds one point-log row. SetPoint sets its title and gain, Open starts the open animation with a
 * display time, and Update counts that time down only after opening ends, then calls Close.
 * MovePosition tweens the row between world positions given by the list.
 */
using UnityEngine;

using Griffon.mission_protocol;

[RequireComponent(typeof(TweenPosition))]
public class UIBattlePvPPointLogItem : GriffonBehaviour
{
	[SerializeField]
	private UILabel titleLabel;

	[SerializeField]
	private UILabel pointLabel;

	[SerializeField]
	private TweenPosition tweenPosition;

	public float RemainingTime { get; set; }
	public bool IsOpening { get; private set; }
	public bool IsOpened{ get { return RemainingTime > 0.0f; } }

	void Update()
	{
		// Time does not run while the open animation plays.
		if (RemainingTime > 0
			&& !IsOpening)
		{
			RemainingTime -= Time.smoothDeltaTime;
			if (RemainingTime <= 0)
			{
				// Setting zero stops the countdown, so Close is called once.
				RemainingTime = 0;
				Close();
			}
		}
	}

	public void SetPoint( update_battlepoint_struct point)
	{
		// The title comes from string table 102, keyed by the point type.
		titleLabel.text = StringTableHelper.GetStringData(102u, (uint)point.pointtype);
		// For example, a point of 30 shows as "+30".
		pointLabel.text = "+" + point.point;
	}

	public void Open(float displayTime)
	{
		RemainingTime = displayTime;
		gameObject.SetActive(true);
		// This stays true until the open clip's onFinished callback runs.
		IsOpening = true;
		var anim = ActiveAnimation.Play(animation, "BtlPvPPointLogItemOpen", AnimationOrTween.Direction.Forward);
		anim.onFinished = (ActiveAnimation _) => { IsOpening = false; };
		animation.Sample();
	}

	public void Close()
	{
		var anim = ActiveAnimation.Play(animation, "BtlPvPPointLogItemClose", AnimationOrTween.Direction.Forward);
		anim.onFinished = (ActiveAnimation _) =>
		{
			// Unlike the kill-log row, the whole object is switched off and back on here, so it
			// ends up active.
			gameObject.SetActive(false);
			gameObject.SetActive(true);
		};
		animation.Sample();
	}

	public void ResetPosition(Vector3 pos)
	{
		MovePosition(pos, pos);
	}

	public void MovePosition(Vector3 from, Vector3 to)
	{
		// The world positions are turned into parent-local values before the tween is reset,
		// sampled at 0 and played.
		tweenPosition.from = tweenPosition.cachedTransform.parent.InverseTransformPoint(from);
		tweenPosition.to = tweenPosition.cachedTransform.parent.InverseTransformPoint(to);
		tweenPosition.Reset();
		tweenPosition.Sample(0.0f, false);
		tweenPosition.Play(true);
	}
}
