/*
 * Loads one action file for a destructible object from its mob data's model fields, and loads no
 * common files.
 */
using UnityEngine;

public class DestructionObjectAction : ActionBase {

	private GriffonData.MOB_DATA m_mobData;

	public DestructionObjectAction(GriffonData.MOB_DATA mobData){
		m_mobData = mobData;
	}

	public override void LoadAction (){
		string path = string.Format ("Action/{0:d3}/ACT_{0:d3}_{1:d4}{2:d2}",
		                             (int)(m_mobData.modelType),
		                             (int)(m_mobData.modelCategory),
		                             (int)(m_mobData.variation));
		// Type 3, category 12, variation 1 gives "Action/003/ACT_003_001201".
		LoadActionFile(path);
	}
}
