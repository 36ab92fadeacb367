/*
 * Runs a stage event once, when its foot switch fires. Event number 0 is ignored and
 * m_onFootSwitch blocks repeats. Other numbers ask StageManager, one frame later, to create the
 * field objects for that number.
 */
using UnityEngine;
using System.Collections;

public class StageEventController : MonoBehaviour{
	public STAGEEVENT_TYPE m_stageEventType;
	public int m_eventParam;
	public int m_eventParam2;
	public int m_eventNo;
	public GameObject m_setEnemy;
	public bool defaultOn;
	public int m_groupID;

	public bool m_onFootSwitch;

	public void OnFootSwitch(){
		if(m_eventNo == 0) return;
		if(m_onFootSwitch) return;

		m_onFootSwitch = true;
		// Event number 999 starts the QuestClear coroutine and spawns no field objects.
		if(m_eventNo == 999){
			StartCoroutine("QuestClear");
			return;
		}
		StartCoroutine("MakeWaveObject");
	}

	IEnumerator MakeWaveObject(){
		yield return null;
		Game.Manager.ManagerBase<Game.Stage.StageManager>.GetInstance().MakeFieldObjects((uint)m_eventNo);
	}

	IEnumerator QuestClear(){
		yield return null;
	}
}
