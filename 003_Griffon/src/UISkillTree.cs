/*
 * Builds the skill tree screen from three ancestries: AW_Hazard, AW_Affinity and ATTACK, in that
 * order. Each ancestry is instantiated from a prefab under its own root object and given a title.
 * Refresh calls are forwarded to every built ancestry. Setup can be called again, because it
 * deletes the previous ancestries first.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon;
using Griffon.Models;
using GriffonData;

public class UISkillTree : GriffonBehaviour
{
	//------------------------------------------------------
	//プロパティ

	[SerializeField]
	private GameObject SkillAncestrysPrefab = null;
	[SerializeField]
	private List<GameObject> AncestryRootObjects = null;
	[SerializeField]
	private List<UILabel> AncestryTitles = null;

	//------------------------------------------------------
	//内部変数

	List<UISkillTreeAncestry> skillAncestrys = new List<UISkillTreeAncestry>();

	public void Setup(UISkill _skillWindow, SkillTreeBuildModel model)
	{ 
		foreach(var ancestry in skillAncestrys)
		{
			ancestry.DeleteThisObject();
		}
		skillAncestrys.Clear();

		// count indexes AncestryRootObjects and AncestryTitles by position in dispList. It is
		// incremented even when a root is missing, so that position stays empty instead of
		// shifting the later ancestries.
		int count = 0;
		var dispList = new SkillTreeNode.AncestryType[] {SkillTreeNode.AncestryType.AW_Hazard, SkillTreeNode.AncestryType.AW_Affinity, SkillTreeNode.AncestryType.ATTACK};
		foreach (var type in dispList)
		{
			var root = model.GetRootSkill(type);
			if (root == null)
			{
				Logger.Error("AncestryRootSkill Not Found : " + type.ToString());
				count++;
				continue ;
			}

			var skillAncestry = (GameObject)Instantiate(SkillAncestrysPrefab);
			skillAncestry.transform.parent		= AncestryRootObjects[count].transform;
			// Scale and position are reset after reparenting so the prefab sits at its root
			// object's origin at unit scale.
			skillAncestry.transform.localScale	= Vector3.one;
			skillAncestry.transform.localPosition = Vector3.zero;
			
			var ancestry		= skillAncestry.GetComponent<UISkillTreeAncestry>();
			// title set
			string title_name = StringTableHelper.GetStringData((int)eStrGROUP.UI, (uint)eSKILL_TREE_STR.ANCESTRY_ATTACK + (uint)type);
			AncestryTitles[count].text = title_name;

			// The skill window's GameObject becomes the receiver of the icons' click messages.
			ancestry.Setup(_skillWindow.gameObject, title_name, root);

			skillAncestrys.Add(ancestry);
			count++;
		}
	}

	public void OnUpdateSkill()
	{
		foreach(var ancestry in skillAncestrys)
		{
			ancestry.OnUpdateSkill();
		}
	}

	public void OnUpdateSkillChange()
	{
		foreach(var ancestry in skillAncestrys)
		{
			ancestry.OnUpdateSkillChange();
		}
	}
}
