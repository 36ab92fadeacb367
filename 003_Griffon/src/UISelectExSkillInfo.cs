/*
 * Shows a popup panel for an extra skill node that is tied to a base skill. Setup fills either a
 * level label or a "none" label, depending on whether the node is learnt, and then plays the
 * panel's opening animation. A null node plays the closing animation instead. Opening and closing
 * both go through PlayAnimation, which plays the clip named by animationName forward with enabling
 * or in reverse with disabling, and runs a callback when ActiveAnimation reports it finished.
 * DetailPageSkillID resolves to the base skill's code rather than the extra node's own.
 */
using UnityEngine;
using Griffon.Models;
using System;

public class UISelectExSkillInfo : UISelectSkillInfoBase
{
	[SerializeField]
	private string animationName;

	/// <summary>
	/// 強化レベル表示
	/// </summary>
	[SerializeField]
	private UILabel exLevel;

	/// <summary>
	/// 未取得時の無しの表示をしているGameObject参照
	/// </summary>
	[SerializeField]
	private UILabel nonAbility;

	public override void Setup(BuildupSkillNodeBase skillNode)
	{
		// A null node is how UISelectSkillInfo.UpdateSelectSkill hides this panel on every
		// selection change, and base.Setup is skipped in that case.
		if( skillNode == null )
		{
			Close();
			return;
		}

		base.Setup(skillNode);

		if (exLevel != null)
		{
			// The level label is shown only for learnt nodes and its text is rewritten only then,
			// so an unlearnt node leaves the hidden label's old text in place.
			exLevel.cachedGameObject.SetActive(skillNode.IsLearnt);
			if (skillNode.IsLearnt)
			{
				exLevel.text = string.Format(StringTableHelper.GetStringData(64, 60), skillNode.Level);
			}
		}

		if (nonAbility != null)
		{
			nonAbility.cachedGameObject.SetActive(!skillNode.IsLearnt);
			// なし
			if (!skillNode.IsLearnt)
			{
				nonAbility.text = StringTableHelper.GetStringData(64, 109);
			}
		}

		// Runs even if the panel is already active, so the forward animation plays again.
		OpenExSkillInfo();

	}

	public void OpenExSkillInfo()
	{
		gameObject.SetActive(true);
		PlayAnimation(AnimationOrTween.Direction.Forward, () => {});
	}

	private void OnClose()
	{
		Close();
	}

	private void Close()
	{
		// Deactivation runs from the animation's finished callback, so it happens only when
		// PlayAnimation got an ActiveAnimation back.
		PlayAnimation(AnimationOrTween.Direction.Reverse, () => { gameObject.SetActive(false); } );
	}

	private void PlayAnimation(AnimationOrTween.Direction direction, Action OnAnimationEnd)
	{
		ActiveAnimation result = null;
		
		if( direction == AnimationOrTween.Direction.Reverse )
		{
			result = ActiveAnimation.Play(animation, animationName, direction, AnimationOrTween.EnableCondition.DoNothing
			                              , AnimationOrTween.DisableCondition.DisableAfterReverse);
		}
		else
		{		
			result = ActiveAnimation.Play(animation, animationName, direction, AnimationOrTween.EnableCondition.EnableThenPlay
			                              , AnimationOrTween.DisableCondition.DoNotDisable);		
		}
		
		// With no ActiveAnimation returned, no finish callback is attached and OnAnimationEnd is
		// not called.
		if (result != null)
		{
			result.onFinished = delegate(ActiveAnimation anim)
			{ 
				OnAnimationEnd();
			};
		}
	}

	private void OnClickDetail()
	{
		// Set before requesting the window and cleared inside the creation callback, so the
		// selected node stays fixed while the detail window is being created and set up.
		IsActiveNodeLocked = true;

		WindowManager.PerformedToCreateAndWindow<UISkillLevelDetail>
		(
			(window) =>
			{
				window.Setup(activeSkillNode);
				window.Open();
				IsActiveNodeLocked = false;
			},
			Window.WindowIndex.ExSkillLevelDetail
		);
	}

	protected override uint DetailPageSkillID()
	{
		// Logs and returns 0 when the active node is not an extra-skill node or has no base node;
		// 0 is the fallback ID in both cases.
		BuildupExSkillNode exSkillNode = activeSkillNode as BuildupExSkillNode;
		if( exSkillNode == null )
		{
			Logger.Error("Selected node is not ExSkill : " + activeSkillNode.masterSkillCode);
			return 0;
		}

		BuildupSkillNode baseNode = exSkillNode.BaseSkillNode;
		if( baseNode == null )
		{
			Logger.Error("Selected node base skill node not set : " + activeSkillNode.masterSkillCode);
			return 0;
		}

		return baseNode.masterSkillCode;
	}
}
