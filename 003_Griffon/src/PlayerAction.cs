/*
 * Loads a player's action file chosen by model type, category and job. It then loads the common
 * files: object-common, character-common, status, and either dash or charge depending on whether
 * the job is a ranger.
 */
using UnityEngine;
using Solleren.Griffon.Network;

public class PlayerAction : ActionBase {

	protected PlayerModelData modelData;

	public PlayerAction(PlayerModelData modelData){
		this.modelData = modelData;
	}
	
	public override void LoadAction (){
		LoadPlayerAction( modelData.ModelType(),
		                  modelData.ModelCategory(),
		                  (int)modelData.job.JobDataID() );
		LoadCommonAction ();
	}

	protected void LoadPlayerAction( MODEL_TYPE type,
	                                 uint modelCategory,
	                                 int job )
	{
		// Padding differs from mobs (two digits category, three digits job): type 1, category 2,
		// job 5 gives "Action/001/ACT_001_02005".
		string path = string.Format ("Action/{0:d3}/ACT_{0:d3}_{1:d2}{2:d3}",(int)type, (int)modelCategory, job );
		LoadActionFile (path);
	}
	
	protected override void LoadCommonAction()
	{
		base.LoadCommonAction();
		LoadActionFile ("Action/ACT_CHARA_COMMON");
		LoadActionFile ("Action/ACT_STATUS");
		if (modelData.job.JobCategory () != JOB_CATEGORY.RANGER) {
			LoadActionFile ("Action/ACT_DASH");
		} else {
			LoadActionFile ("Action/ACT_CHARGE");
		}
	}
}
