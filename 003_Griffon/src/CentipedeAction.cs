/*
 * A mob action that loads only the model's own file and skips MobAction's common action files.
 */
using UnityEngine;


public class CentipedeAction : MobAction
{
	public CentipedeAction( GriffonData.MOB_DATA mobData )
        :base( mobData )
    {
	}
	
	public override void LoadAction(){
		//アクションデータのロード
		string path = string.Format ("Action/{0:d3}/ACT_{0:d3}_{1:d4}{2:d2}", modelType,modelCategory,variation);
		LoadActionFile(path);
        
		//共通アクションにはムカデ用はなし！
	}
}
