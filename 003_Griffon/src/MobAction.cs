/*
 * Loads a mob's own action file, then the common ones in order: the object-common file through the
 * base, then character-common and status.
 */
using UnityEngine;

public class MobAction : ActionBase {

	protected uint modelType;
	protected uint modelCategory;
	protected uint variation;
	
	public MobAction(GriffonData.MOB_DATA mobData) :
		this( mobData.modelType, mobData.modelCategory, mobData.variation )
	{
	}

	public MobAction( uint _modelType,
	                 uint _modelCategory,
	                 uint _variation )
	{
		modelType = _modelType;
		modelCategory = _modelCategory;
		variation = _variation;
	}

	public override void LoadAction(){
		//アクションデータのロード
		string path = string.Format ("Action/{0:d3}/ACT_{0:d3}_{1:d4}{2:d2}", modelType,modelCategory,variation);
		// Type 100, category 1001, variation 1 gives "Action/100/ACT_100_100101".
		LoadActionFile(path);
        LoadCommonAction();
	}

    protected override void LoadCommonAction()
    {
        base.LoadCommonAction();
        // Runs after base.LoadCommonAction, so object-common rows load first.
        LoadActionFile("Action/ACT_CHARA_COMMON");
        LoadActionFile("Action/ACT_STATUS");
    }
}
