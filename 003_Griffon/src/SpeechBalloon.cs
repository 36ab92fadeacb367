/*
 * Shows a speech balloon over a battle character and keeps it there each frame until it times out
 * or its target goes away. SetUp activates the balloon, plays the open clip forward and starts the
 * countdown. UpdateCharacter, run from Update and once in SetUp, repositions it and calls Close
 * when time runs out or the target is null or pooled. Close plays the same clip in reverse and
 * deactivates the object when it finishes, or at once if no animation is set.
 */
using UnityEngine;

public class SpeechBalloon : UIBattle3Dto2D 
{
	public UITextFrame m_speechFrame;
	public Animation m_animTarget;
	public string m_animClipName;
	public float m_dispTime = 4f;

	public BattleData m_target;
	/// <summary>
	/// Makes Close run once per showing; SetUp clears it for the next one.
	/// </summary>
	private bool m_isCloseing = false;
	private float m_workTime = 0f;

	/// <summary>
	/// 休止させる.
	/// </summary>
	private void Dormancy()
	{
		gameObject.SetActive(false);
	}

	private void Update()
	{
		UpdateCharacter();
	}

	/// <summary>
	/// 閉じる.
	/// </summary>
	public void Close()
	{
		// UpdateCharacter keeps calling Close every frame once time is up, so this return stops
		// the reverse animation from restarting.
		if (m_isCloseing) return;

		// アニメーションの再生
		if (m_animTarget != null)
		{
			ActiveAnimation act = ActiveAnimation.Play
				(
					m_animTarget,
					m_animClipName,
					AnimationOrTween.Direction.Reverse,
					AnimationOrTween.EnableCondition.DoNothing,
					AnimationOrTween.DisableCondition.DoNotDisable
				);

			if (act != null)
			{
				act.eventReceiver = gameObject;
				act.callWhenFinished = "Anim_Close_Finish";
			}
		}
		else
		{
			// With no animation the balloon is deactivated immediately.
			Anim_Close_Finish();
		}

		m_isCloseing = true;
	}

	/// <summary>
	/// 同じターゲットかどうか.
	/// </summary>
	/// <param name="target">判別対象.</param>
	/// <returns>同じならtrue.</returns>
	public bool IsSameTarget(BattleData target)
	{
		if (m_target == null)
		{
			return false;
		}
		// Targets match by ObjectID; with no current target the answer is false.
		return target.ObjectID == m_target.ObjectID;
	}

	/// <summary>
	/// 閉じるアニメーション終了コールバック.
	/// </summary>
	public void Anim_Close_Finish()
	{
		Dormancy();
	}

	/// <summary>
	/// 初期設定.
	/// </summary>
	/// <param name="target">表示対象.</param>
	/// <param name="text">表示テキスト.</param>
	/// <param name="disp_time">表示時間.</param>
	public void SetUp(BattleData target, string text, float disp_time)
	{
		gameObject.SetActive(true);

		m_target = target;
		m_speechFrame.Text = text;

		m_isCloseing = false;

		if (m_animTarget != null)
		{
			ActiveAnimation act = ActiveAnimation.Play
				(
					m_animTarget,
					m_animClipName,
					AnimationOrTween.Direction.Forward,
					AnimationOrTween.EnableCondition.EnableThenPlay,
					AnimationOrTween.DisableCondition.DoNotDisable
				);

			if (act != null)
			{
				act.eventReceiver = gameObject;
				act.callWhenFinished = "Anim_Open_Finish";
			}
		}

		// Remaining display seconds, counted down by UpdateCharacter.
		m_workTime = disp_time;

		UpdateCharacter();
	}

	/// <summary>
	/// 初期設定.
	/// </summary>
	/// <param name="target">表示対象.</param>
	/// <param name="text">表示テキスト.</param>
	public void SetUp(BattleData target, string text)
	{
		SetUp(target, text, m_dispTime);
	}

	/// <summary>
	/// 開くアニメーション終了コールバック.
	/// </summary>
	private void Anim_Open_Finish()
	{
		// 無し
	}

	/// <summary>
	/// 更新処理.
	/// </summary>
	private void UpdateCharacter()
	{
		if (m_target == null || m_target.IsInPool)
		{
			Close();
			return;
		}

		// ローカル作業時間が負の値になったら閉じる.
		if (m_workTime < 0.0f)
		{
			Close();
		}
		else
		{
			// With disp_time 4, the balloon closes on the first frame after the count has dropped
			// below zero, a little over 4 s later.
			m_workTime -= Time.deltaTime;
		}

		// 対象のワールド座標.
		Vector3 vec = m_target.CachedTransform.position;
		// Depth grows as the target's z falls: with depth 10 and z -3 it is 13, within the 0 to 20
		// clamp applied below, while z 15 gives -5, clamped to 0.
		float tmp_depth = -vec.z + depth;

		// キャラクター高さタグ.
		vec.y += m_target.UIHeight;

		// 2D座標に変換.
		CachedTransform.position = BtlUIMain.ConvertPosition3Dto2D(vec, depth);

		// 調整.
		Vector3 v = CachedTransform.localPosition;
		// Offsets are added in local space, after the 3D to 2D conversion.
		v.x += uiOffsetX;
		v.y += uiOffsetY;
		v.z = Mathf.Clamp(tmp_depth, 0f, depth * 2f);

		CachedTransform.localPosition = v;
	}
}
