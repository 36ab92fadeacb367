/*
 * Lays out one ancestry's skill tree, at most four generations deep, as icons joined by lines.
 * Setup first builds the icons recursively from the root node and parks them under this object. It
 * then moves each icon into the next free slot object of its generation, and finally connects the
 * lines between the placed icons. Later update calls refresh the icons and the lines' lock
 * colours.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon;
using Griffon.Models;
using GriffonData;

public class UISkillTreeAncestry : GriffonBehaviour
{
	const int maxGeneration = 4;

	//------------------------------------------------------
	//プロパティ

	[SerializeField]
	private GameObject SkillTreeIconPrefab = null;
	[SerializeField]
	private GameObject SkillNodeLinePrefab = null;

	[SerializeField]
	private GameObject Root = null;
	[SerializeField]
	private List<GameObject> Seconds = null;
	[SerializeField]
	private List<GameObject> Thirds = null;
	[SerializeField]
	private List<GameObject> Fourths = null;

	//------------------------------------------------------
	//内部変数
	SkillTreeNode.AncestryType type;
	/// <summary>
	/// Icons are keyed by master skill code, so a node reached through two parents still gets only
	/// one icon.
	/// </summary>
	Dictionary<uint, UISkillTreeIcon> skillIcons = new Dictionary<uint, UISkillTreeIcon>();
	List<UISkillTreeLine> skillLines = new List<UISkillTreeLine>();

	UISkillTreeIcon FindIcon(uint masterSkillCode)
	{
		UISkillTreeIcon icon;

		if (skillIcons.TryGetValue(masterSkillCode, out icon))
		{
			return icon;
		}
		return null;
	}

	public void Setup(GameObject messageTarget, string ancestryTitle, BuildupSkillNode rootSkill)
	{
		MakeSkillTreeIcon(messageTarget, 0, rootSkill);

		var genList = new List<GameObject>();
		genList.Add(Root);
		// The index is the generation: 0 is the root, 1 is Seconds, 2 is Thirds and 3 is Fourths.
		var generations = new List<GameObject>[] {genList, Seconds, Thirds, Fourths};

		int[] generationCount = new int[4];
		// Slots within a generation are filled in the order skillIcons enumerates its entries.
		foreach (var pair in skillIcons)
		{
			var icon = pair.Value;

			int gen = icon.Generation;

			if(4 <= gen)
			{
				Debug.LogError("SkillTreeIcon Generation count over :" + icon.skillNode.SkillName);
				continue ;
			}
			int idx = generationCount[gen];
			var generationObjs = generations[gen];
			// If a generation has more icons than slot objects, the extra icons are logged and
			// left unplaced under this object.
			if (generationObjs.Count <= idx)
			{
				Logger.Error("SkillTreeIcon brother count over :" + icon.skillNode.SkillName);
				continue ;
			}

			icon.transform.parent = generationObjs[idx].transform;
			icon.transform.localScale = Vector3.one;
			icon.transform.localPosition = Vector3.zero;

			generationCount[gen]++;
		}

		// Lines are connected only after placement because they attach to the icons' new parent
		// transforms.
		foreach (var line in skillLines)
		{
			line.ConnectLine();
		}
	}

	UISkillTreeIcon MakeSkillTreeIcon(GameObject messageTarget, int generation, BuildupSkillNode node)
	{
		//既に作成されているかどうか。
		UISkillTreeIcon skillIcon = FindIcon(node.masterSkillCode);
		// An existing icon is reused, and the caller still draws a line to it. The icon keeps the
		// generation from its first visit.
		if (skillIcon != null)
		{
			return skillIcon;
		}

		// Past the fourth generation, null is returned. The caller still creates a line with a
		// null child, which ConnectLine and UpdateLockStatus then skip.
		if(4 <= generation)
		{
			Logger.Error("SkillTreeIcon Generation count over :" + node.SkillName);
			return null;
		}

		var skillTreeIconObj = (GameObject)Instantiate(SkillTreeIconPrefab);
		skillTreeIconObj.transform.parent = this.gameObject.transform;
		var skillTreeIcon = skillTreeIconObj.GetComponent<UISkillTreeIcon>();
		skillTreeIcon.Setup(generation, messageTarget, node);
		// The icon is registered before its children are visited, so a path that leads back to
		// this node gets the existing icon instead of recursing again.
		skillIcons.Add(node.masterSkillCode, skillTreeIcon);

		// Depth-first: each child's icon subtree is built before the line from this icon to that
		// child is created.
		foreach(var childNode in node.Children)
		{
			var childIcon = MakeSkillTreeIcon(messageTarget, generation + 1, childNode);

			var skillNodeLineObj = (GameObject)Instantiate(SkillNodeLinePrefab);
			skillNodeLineObj.transform.parent = this.gameObject.transform;
			skillNodeLineObj.transform.localScale = Vector3.one;
			skillNodeLineObj.transform.localPosition = Vector3.zero;
			var skillNodeLine = skillNodeLineObj.GetComponent<UISkillTreeLine>();
			skillNodeLine.Setup(skillTreeIcon, childIcon);
			skillLines.Add(skillNodeLine);
		}
		return skillTreeIcon;
	}

	public void UpdateAllSkillIcon()
	{
		foreach(var _pair in skillIcons)
		{
			_pair.Value.OnUpdateIcon();
		}
	}
	public void UpdateChangeAllSkillIcon()
	{
		foreach (var _pair in skillIcons)
		{
			_pair.Value.OnUpdateSelectIcon();
		}
	}

	public void UpdateLockStatus()
	{
		foreach (var skillLine in skillLines)
		{
			skillLine.UpdateLockStatus();
		}
	}

	public void OnUpdateSkill()
	{
		UpdateAllSkillIcon();
		// Icons are refreshed first, and then the line colours are recomputed from the child
		// nodes' lock state.
		UpdateLockStatus();
	}

	public void OnUpdateSkillChange()
	{
		UpdateChangeAllSkillIcon();
	}
}
