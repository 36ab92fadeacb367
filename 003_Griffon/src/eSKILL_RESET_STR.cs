/// <summary>
/// スキルリセット画面の文字列 (eStrGROUP.UI の id)
/// </summary>
public enum eSKILL_RESET_STR
{
	// No caller or data file gives these ids; they are chosen apart from eSKILL_TREE_STR, which
	// shares the category.
	SKILL_RESET_INFO = 20,
	ITEM_INFO = 21,
	ITEM_COUNT = 22,
	RESET_MSG = 23,
	RESET_END_MSG = 24,
}
