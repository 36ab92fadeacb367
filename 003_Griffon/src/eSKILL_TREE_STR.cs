/// <summary>
/// スキルツリー画面の文字列 (eStrGROUP.UI の id)
/// </summary>
public enum eSKILL_TREE_STR
{
	// No caller or data file gives these ids; they are chosen apart from eSKILL_RESET_STR, which
	// shares the category.
	LEVEL = 0,
	LEVEL_AND_LEVEL_MAX = 1,
	LEVEL_PLUSLEVEL = 2,
	/// <summary>
	/// 系統の見出し: この値に SkillTreeNode.AncestryType を足す (10 から 13)
	/// </summary>
	ANCESTRY_ATTACK = 10,
}
