/*
 * Holds one kill-log row. SetData fills it from a kill, buff or suicide entry. Open plays the open
 * animation and sets a countdown, and Update runs that countdown down only after the animation
 * ends, calling Close at zero. The list reads IsOpening and IsOpened to track capacity, and moves
 * the row through TweenPosition with world positions it supplies.
 */
using UnityEngine;

[RequireComponent(typeof(TweenPosition))]
public class UIBattlePvPKillLogItem : GriffonBehaviour
{
	[SerializeField]
	private GameObject collectDead;

	// 撃破されたキャラ名テキスト
	[SerializeField]
	private UILabel killedNameLabel;

	// 撃破者キャラ名テキスト
	[SerializeField]
	private UILabel killingNameLabel;

	[SerializeField]
	private TweenPosition tweenPosition;

	[SerializeField]
	private GameObject collectBuff;

	// バトル状況テキスト
	[SerializeField]
	private UILabel buffLabel;

	[SerializeField]
	private Color redTeamColor = Color.red;

	[SerializeField]
	private Color blueTeamColor = Color.blue;

	[SerializeField]
	private Color otherTeamColor = Color.black;

	/// <summary>
	/// Open sets this value and the list may lower it. IsOpened stays true while it is above zero.
	/// </summary>
	public float RemainingTime { get; set; }
	public bool IsOpening { get; private set; }
	public bool IsOpened{ get { return RemainingTime > 0.0f; } }

	void Update()
	{
		// The countdown pauses while the open animation plays, so display time is measured from
		// the end of the animation.
		if (RemainingTime > 0
			&& !IsOpening)
		{
			RemainingTime -= Time.smoothDeltaTime;
			if (RemainingTime <= 0)
			{
				// Clamping to zero makes IsOpened false, which stops this block, so Close runs
				// once.
				RemainingTime = 0;
				Close();
			}
		}
	}

	public void SetData(KillLogBaseInfo data)
	{
		// A type outside these three cases leaves the labels as they were.
		switch (data.Type)
		{
			case KillLogType.Dead:
				// Each cast relies on Type matching the runtime class. A mismatch throws
				// InvalidCastException.
				SetKillData((KillLogDeadInfo)data);
				break;
			case KillLogType.Buff:
				SetBuffData((KillLogBuffInfo)data);
				break;
			case KillLogType.Suicide:
				SetSuicideData((KillLogSuicideInfo)data);
				break;
		}
	}

	private void SetKillData(KillLogDeadInfo data)
	{
		collectBuff.SetActive(false);
		collectDead.SetActive(true);

		killedNameLabel.text = data.killedName;
		killedNameLabel.color = GetNameColor(data.killedTeamId);

		killingNameLabel.text = data.killingName;
		killingNameLabel.color = GetNameColor(data.killingTeamId);
	}

	private void SetBuffData(KillLogBuffInfo data)
	{
		collectBuff.SetActive(true);
		collectDead.SetActive(false);

		// 対象のステータスの文字列
		string targetStatus = StringTableHelper.GetStringData(81u, data.targetStatus);
		buffLabel.text = string.Format(targetStatus, data.name, data.statusUp);
	}

	private void SetSuicideData(KillLogSuicideInfo data)
	{
		collectBuff.SetActive(true);
		collectDead.SetActive(false);

		string msgId;
		// 自チームならid:10000(王の器が足りない)、他チームならid:10001(王の器を満たす)を表示
		if ((BattleScene.GetInstance () != null) &&
			(BattleScene.GetInstance ().LeftTeamInfo.teamid == data.teamId)) {
			msgId = StringTableHelper.GetStringData (81u, 10000u);
		} else {
			msgId = StringTableHelper.GetStringData (81u, 10001u);
		}
		// The chosen message is formatted with the name as {0}.
		buffLabel.text = string.Format (msgId, data.name);
	}

	public void Open(float displayTime)
	{
		RemainingTime = displayTime;
		gameObject.SetActive(true);
		// This re-shows the children that Close hid.
		gameObject.SetActiveForChildren(true);

		// IsOpening is set before playing, and the onFinished callback clears it.
		IsOpening = true;
		var anim = ActiveAnimation.Play(animation, "BtlPvPKillLogItemOpen", AnimationOrTween.Direction.Forward);
		anim.onFinished = (ActiveAnimation _) => { IsOpening = false; };
		// Sample applies the clip's first frame at once instead of waiting for the next frame.
		animation.Sample();
	}

	public void Close()
	{
		var anim = ActiveAnimation.Play(animation, "BtlPvPKillLogItemClose", AnimationOrTween.Direction.Forward);
		anim.onFinished = (ActiveAnimation _) =>
		{
			// Only the children are hidden and the root stays active, so Update keeps running and
			// Open can reuse the row.
			gameObject.SetActiveForChildren(false);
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
		// World positions are converted into the parent's local space, which is the space the
		// tween values are given in.
		tweenPosition.from = tweenPosition.cachedTransform.parent.InverseTransformPoint(from);
		tweenPosition.to = tweenPosition.cachedTransform.parent.InverseTransformPoint(to);
		// Reset followed by Sample(0) snaps the row to from before it plays forward.
		tweenPosition.Reset();
		tweenPosition.Sample(0.0f, false);
		tweenPosition.Play(true);
	}

	/// <summary>
	/// The left team maps to blueTeamColor and the right team to redTeamColor. Any other id, or a
	/// missing BattleScene, gives otherTeamColor.
	/// </summary>
	private Color GetNameColor(int teamId)
	{
		if (BattleScene.GetInstance() != null)
		{
			if (teamId == BattleScene.GetInstance().LeftTeamInfo.teamid)
			{
				return blueTeamColor;
			}
			else if (teamId == BattleScene.GetInstance().RightTeamInfo.teamid)
			{
				return redTeamColor;
			}
		}
		return otherTeamColor;
	}
}
