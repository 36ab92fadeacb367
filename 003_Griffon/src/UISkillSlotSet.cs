/*
 * Shows one skill slot: the skill's name, level and icon, plus the name, level and learnt state of
 * its extra skill when there is one. Setup stores the node and fills the texts. OnUpdateActive
 * then shows or hides the widgets according to whether a node is present, and it runs again on the
 * OnOpen broadcast.
 */
using UnityEngine;
using Griffon;
using Griffon.Models;

public class UISkillSlotSet : GriffonBehaviour
{
	//------------------------------------------------------
	//プロパティ

	[SerializeField]
	private UILabel Name = null;
	[SerializeField]
	private UILabel Level = null;
	[SerializeField]
	private UILabel ExName = null;
	[SerializeField]
	private UILabel ExLevel = null;

	[SerializeField]
	private UISkillIcon Icon = null;
	[SerializeField]
	private UISprite Line = null;

	[SerializeField]
	private GameObject awakeRoot = null;
	[SerializeField]
	private UISprite iconAwake = null;
	[SerializeField]
	private UISprite iconCanAwake = null;


	//------------------------------------------------------
	//内部変数

	BuildupSkillNode	skillNode;
	
    //------------------------------------------------------

	//------------------------------------------------------
	//事前にコールしてください

	public void Setup(BuildupSkillNode _skillNode)
	{
		skillNode = _skillNode;

		// A null node is an empty slot; the old texts are not cleared but are hidden by
		// OnUpdateActive.
		if ( skillNode != null )
		{
			Name.text = skillNode.SkillName;
			// The level label is optional and is skipped when it is not assigned.
			if (Level != null)
			{
				Level.text = string.Format( StringTableHelper.GetStringData( (int)eStrGROUP.UI, (int)eSKILL_TREE_STR.LEVEL ), skillNode.Level);
			}

			Icon.SetSkillIconID( skillNode.NowLevelData().skillData.icon_id );

			// Without an extra skill, the extra labels keep their old text, but awakeRoot is
			// hidden below.
			if (skillNode.ExSkillNode != null)
			{
				ExName.text = skillNode.ExSkillNode.SkillName;
				ExLevel.text = string.Format( StringTableHelper.GetStringData( (int)eStrGROUP.UI, (int)eSKILL_TREE_STR.LEVEL ), skillNode.ExSkillNode.Level);
			}
		}

		OnUpdateActive();
	}

	void OnUpdateActive()
	{
		bool active = skillNode != null;

		Line.cachedGameObject.SetActive(active);

		Name.cachedGameObject.SetActive(active);

		if (Level != null)
		{
			Level.cachedGameObject.SetActive(active);
		}

		Icon.gameObject.SetActive(active);

		// The && short-circuits, so an empty slot never dereferences skillNode.
		bool activeAwake = active && skillNode.ExSkillNode != null;
		awakeRoot.SetActive(activeAwake);
		if (activeAwake)
		{
			// Exactly one of the two markers is visible: awakened if the extra skill is learnt,
			// can-awaken otherwise.
			iconAwake.cachedGameObject.SetActive(skillNode.ExSkillNode.IsLearnt);
			iconCanAwake.cachedGameObject.SetActive(!skillNode.ExSkillNode.IsLearnt);
		}
	}

	void OnOpen()
	{
		OnUpdateActive();
	}
}
