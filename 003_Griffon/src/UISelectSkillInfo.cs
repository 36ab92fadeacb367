/*
 * Fills the selected-skill panel for a regular skill node. After the base update, it writes each
 * prerequisite skill and its required level into the learning-term labels and shows the points
 * needed for the next level. It also switches the learn button caption between learn and level up,
 * and locks the buttons that cannot act. Every update hides the extra-skill popup through
 * Setup(null), and the popup opens again only through OnOpenExInfo when the node has an extra
 * skill. The learn and detail clicks lock the active node until their windows are created.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon.Models;

public class UISelectSkillInfo : UISelectSkillInfoBase
{
	/// <summary>
	/// 習得条件
	/// </summary>
	[SerializeField]
	private List<UILabel> LearningTerm;
	
	/// <summary>
	/// 必要スキルPt
	/// </summary>
	[SerializeField]
	private UILabel UsePoint;
	
	/// <summary>
	/// 習得・レベルアップボタン
	/// </summary>
	[SerializeField]
	private GameButton LearningButton;
	
	/// <summary>
	/// ボタン内のラベル情報。習得・レベルアップで変更する必要があるため情報を保持。
	/// </summary>
	[SerializeField]
	private UILabel LearningButtonLabel;

	/// <summary>
	/// Exスキル情報を開くボタン
	/// </summary>
	[SerializeField]
	private GameButton ExInfoOpenButton;

	[SerializeField]
	private UISelectExSkillInfo SelectedExSkillInfo;

	protected override void UpdateSelectSkill()
	{
		base.UpdateSelectSkill();
		
		if( activeSkillNode != null )
		{
			// The cast expects the active node to be a BuildupSkillNode.
			BuildupSkillNode node = activeSkillNode as BuildupSkillNode;
			LevelSkillData data = node.NowLevelData();
			// Labels beyond the node's prerequisites are blanked: with three labels and one
			// parent, label 0 is filled and labels 1 and 2 are cleared. Prerequisites beyond the
			// label count are not shown.
			for( int i = 0; i < LearningTerm.Count; i++ )
			{
				if( i < node.ParentCodeList.Count )
				{
					BuildupSkillNode.ParentSkill copy = node.ParentCodeList[i];
					LearningTerm[i].text = string.Format(StringTableHelper.GetStringData(64, 10), copy.SkillNode.SkillName, copy.UseLevel.ToString());
				}
				else
				{
					LearningTerm[i].text = string.Empty;
				}
			}
			
			// At max level there is no next-level cost, so a dash is shown instead.
			if( !node.IsMaxLevel )
			{
				UsePoint.text = data.UseNextLevelSkillPoint.ToString();
			}
			else
			{
				UsePoint.text = "-";
			}

			if( !node.IsLearnt )
			{
				LearningButtonLabel.text = StringTableHelper.GetStringData(64, 16);
			}
			else
			{			
				LearningButtonLabel.text = StringTableHelper.GetStringData(64, 17);
			}

			// Learning is blocked when the node is locked or already at max level, and the
			// extra-info button is blocked when the node has no extra skill node.
			LearningButton.SetButtonLock(node.IsLocked || node.IsMaxLevel);
			ExInfoOpenButton.SetButtonLock(node.ExSkillNode == null);

			SelectedExSkillInfo.Setup(null);
		}	
	}

	private void OnClickLearning()
	{
		IsActiveNodeLocked = true;

		WindowManager.PerformedToCreateAndWindow<UISkillLearning>
		(
			(window) =>
			{
				window.Setup(activeSkillNode as BuildupSkillNode);
				window.Open();
				IsActiveNodeLocked = false;
			},
			Window.WindowIndex.SkillLearning
		);
	}

	private void OnClickDetail()
	{
		IsActiveNodeLocked = true;

		WindowManager.PerformedToCreateAndWindow<UISkillLevelDetail>
		(
			(window) =>
			{
				window.Setup(activeSkillNode);
				window.Open();
				IsActiveNodeLocked = false;
			},
			Window.WindowIndex.SkillLevelDetail
		);
	}

	private void OnOpenExInfo()
	{
		BuildupSkillNode node = activeSkillNode as BuildupSkillNode;
		if( node.ExSkillNode != null )
		{
			SelectedExSkillInfo.Setup(node.ExSkillNode);
		}
	}

	/// <summary>
	/// Regular nodes use their own code for the detail page, whereas the extra-skill panel uses its
	/// base node's code.
	/// </summary>
	protected override uint DetailPageSkillID()
	{
		return activeSkillNode.masterSkillCode;
	}
}
