/*
 * Runs a player character by handing start, per-frame update, input clearing and disposal to a job
 * control object. SetPlayerData picks a ranged or short-range control from the job category, and
 * SetupChatRoomControl installs a chat room control. Start calls jobControl directly, so one of
 * those setters must run first. Start also registers this object's BattleData ID with CharaManager
 * as under control, and OnDestroy unregisters it.
 */
using UnityEngine;
using Game.Manager;
public class PlayerController : MonoBehaviour
{
	private JobControlBase jobControl;
	private Solleren.Griffon.Network.CharacterInfo m_playerData = null;
	private ObjectStateController m_stateCtrl;

	public bool isUpdateSuspend { get; set; }

	public void SetPlayerData(Solleren.Griffon.Network.CharacterInfo playerData)
	{
		if (playerData.JobCategory() == Solleren.Griffon.Network.JOB_CATEGORY.RANGED_ATTACK)
		{
			jobControl = new LongRangeJobControl();
		}
		else
		{
			jobControl = new ShortRangeJobControl();
		}
		jobControl.SetPlayerData(playerData);
	}

	public void SetupChatRoomControl()
	{
		jobControl = new ChatRoomControl();
	}

	//----- Monobehaviour -----//

	public void Start()
	{
		jobControl.OnStart(gameObject);

		BattleData battleData = gameObject.GetComponent<BattleData>();
		CharaManager.GetInstance().AddUnderControl(battleData.ObjectID);
	}

	void OnDestroy()
	{
		if (CharaManager.GetInstance() != null)
		{
			BattleData battleData = gameObject.GetComponent<BattleData>();
			CharaManager.GetInstance().RemoveUnderControl(battleData.ObjectID);
		}
		jobControl.Dispose();
	}

	public void ClearInput()
	{
		jobControl.ClearInput();
	}

	public void Update()
	{
		// While isUpdateSuspend is set, only OnUpdate is skipped; ClearInput and disposal still
		// reach the job control.
		if (isUpdateSuspend == true)
		{
			return;
		}
		jobControl.OnUpdate(gameObject);
	}
}
