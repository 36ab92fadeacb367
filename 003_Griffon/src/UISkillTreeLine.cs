/*
 * Draws a line between a parent and a child skill icon through the UIConnectionLine base. The line
 * is grey while the child skill is locked and white otherwise.
 */
using UnityEngine;

public class UISkillTreeLine : UIConnectionLine
{
	//------------------------------------------------------
	//プロパティ
	private UISkillTreeIcon parentSkill;
	private UISkillTreeIcon childSkill;

	//------------------------------------------------------
	//事前にコールしてください
	public void Setup(UISkillTreeIcon _parentSkill, UISkillTreeIcon _childSkill)
	{
		parentSkill = _parentSkill;
		childSkill = _childSkill;
	}

	public void ConnectLine()
	{
		if(parentSkill == null || childSkill == null)
		{
			return ;
		}

		// The line joins the icons' parent transforms, which are the slot objects the ancestry
		// placed them in. For that reason, it must run after placement.
		ConnectLine(parentSkill.gameObject.transform.parent, childSkill.gameObject.transform.parent);

		// The colour is set as soon as the line is connected, so a new line already matches the
		// child's lock state.
		UpdateLockStatus();
	}

	public void UpdateLockStatus()
	{
		if(parentSkill == null || childSkill == null)
		{
			return ;
		}

		if(childSkill.skillNode.IsLocked)
		{
			LineSprite.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
		}
		else
		{
			LineSprite.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		}

		// MakePixelPerfect runs after every colour change, resizing the sprite to its
		// pixel-perfect size.
		LineSprite.MakePixelPerfect();
	}
}
