/*
 * Loads one action file named from type, category and variation, and turns off common actions with
 * an empty override.
 */
using UnityEngine;

public class ScrollStopAction : ActionBase {

	private int modelType;
	private int modelCategory;
	private int variation;

	public ScrollStopAction(int type,int category,int _variation)
	{
		modelType = type;
		modelCategory = category;
		variation = _variation;
	}

	public override void LoadAction() {
		//アクションデータのロード
		string path = string.Format ("Action/{0:d3}/ACT_{0:d3}_{1:d4}{2:d2}", modelType,modelCategory,variation);
		// Type 200, category 104, variation 0 gives "Action/200/ACT_200_010400".
		LoadActionFile(path);
	}

	protected override void LoadCommonAction()
	{
		//共通アクションはなし
	}
}
