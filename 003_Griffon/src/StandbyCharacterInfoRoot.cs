/*
 * Manages the row of character info panels in a standby room. Awake loads the panel prefab
 * asynchronously, and the load callback instantiates MaxCharacterInfoCount copies under the
 * UILineUp, collects their StandbyRoomCharacterInfoUI components, activates them and repositions
 * the row. Until that callback runs the list is empty, so every index-based setter and every loop
 * here does nothing. Index-based setters accept only slots that are currently active. Stamina and
 * mock battle updates find their panel by object ID instead of index. In stamina battle mode,
 * Start also launches a loop that periodically flips every panel between two info displays.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Game.Manager;
using Solleren.Griffon.Network;
using Game.NewResources;
using Griffon.mission_protocol;


public class StandbyCharacterInfoRoot : GriffonBehaviour
{
    [SerializeField]
    private UILineUp characterInfoRootLineup;

    [SerializeField]
    private int MaxCharacterInfoCount = 4;
    
	[SerializeField]
	private float memberInfoSwitchPitch = 1f;

    private List<StandbyRoomCharacterInfoUI> characterInfo = new List<StandbyRoomCharacterInfoUI>();

    private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

    public int InfoCount
    {
        get
        {
            return characterInfo.Count;
        }
    }


    void Awake()
    {
        // If the loaded object is not a UnityEngine.Object, no panels are made, but
        // SetAvailableSlotCount and Reposition still run over the empty list.
        loadNotification.OnResult = ((object obj) =>
        {
            UnityEngine.Object battleInfoobj = obj as UnityEngine.Object;

            if (battleInfoobj != null)
            {
                for (int i = 0; i < MaxCharacterInfoCount; i++)
                {
                    GameObject battleInfoInstance = (GameObject)GameObject.Instantiate(battleInfoobj);
					battleInfoInstance.transform.parent = characterInfoRootLineup.transform;
					battleInfoInstance.transform.localPosition = characterInfoRootLineup.transform.localPosition;
					battleInfoInstance.transform.localScale = Vector3.one;
					battleInfoInstance.layer = characterInfoRootLineup.gameObject.layer;
					battleInfoInstance.tag = characterInfoRootLineup.tag;

                    UILineUpItem lineupItem = battleInfoInstance.GetComponent<UILineUpItem>();
                    if (lineupItem != null)
                    {
                        // List indices are 1-based: four panels get 1 to 4.
                        lineupItem.m_listIndex = i + 1;
                    }
                    else
                    {
                        Logger.Error("StandbyRoomCharacterInfo : UILineUpItem not found");
                    }

					characterInfo.Add(battleInfoInstance.GetComponent<StandbyRoomCharacterInfoUI>());
                }
            }

            // Activates every created panel and clears those that were inactive before the lineup
            // lays them out.
            SetAvailableSlotCount(MaxCharacterInfoCount);

            characterInfoRootLineup.Reposition();
        });

        ResourcesManager.GetInstance().DataLoad(ResourceID.StandbyRoomCharacterInfo, loadNotification);
    }

	void Start()
	{
		if(GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.room_stamina_battle)
		{
			StartCoroutine(UpdateChangeMemberInfo());
		}
	}

    void OnDestroy()
    {
        loadNotification = null;
    }

    public void SetQuestInfo(Solleren.Griffon.Quest.QuestParam questParam)
    {
        if(questParam == null)
        {
            return;
        }
        foreach (var info in characterInfo)
        {
            // The same stamina cost is computed from the quest and given to every panel.
            info.SetRequiredStamina(QuestTableHelper.GetStaminaCost(questParam._masterData, questParam._serverData));
        }
    }

    public void SetHelpQuest(bool isHelpQuest)
	{
		foreach (var info in characterInfo)
		{
            info.SetHelpQuest(isHelpQuest);
		}
	}
	
    public void OnRecvResponseStaminaInformation(stamina_struct[] staminas)
    {
        // Entries whose objectid matches no panel are skipped.
        foreach(var data in staminas)
        {
			Logger.Debug ("OnRecvResponseStaminaInformation(" + data.objectid + "," + data.stamina + "," + data.updated_at + ")");
            StandbyRoomCharacterInfoUI battleInfoUI = GetCharaInfoUI(data.objectid);
            if (battleInfoUI != null)
            {
                battleInfoUI.SetStamina(data.stamina, data.updated_at * 1000);
            }
        }
    }

    /// <summary>
    /// モデルサーバオブジェクトIDから、前衛後衛情報を探します
    /// </summary>
    StandbyRoomCharacterInfoUI GetCharaInfoUI(uint objectID)
    {
        return characterInfo.Find((StandbyRoomCharacterInfoUI obj) =>
        {
            if (obj.ObjectID == objectID)
            {
                return true;
            }

            return false;
        });
    }

    /// <summary>
    /// Example with four panels and count 2: panels 0 and 1 are shown, and either one that was
    /// hidden is cleared first, while panels 2 and 3 are hidden. Panels that were already active
    /// keep their contents. A count above the panel count is capped, and a count of 0 or less hides
    /// them all.
    /// </summary>
    public void SetAvailableSlotCount(int count)
    {
        for(int i = 0; i < count; ++i)
        {
            if(i >= characterInfo.Count)
            {
                break;
            }

            if (!characterInfo[i].gameObject.IsActiveInHierarchy())
            {
                characterInfo[i].gameObject.SetActive(true);

                // 空なので、出てるスロットを空にする
                characterInfo[i].Clear();
            }
        }

        // 足りない分は消す
        for(int i = count; i < characterInfo.Count; ++i)
        {
            characterInfo[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The slot must already be active, or the call is ignored. In quest style mode it also
    /// requests stamina for the player's object ID, and OnRecvResponseStaminaInformation matches
    /// the results by that ID.
    /// </summary>
    public void SetPlayer(bool isFameMode, int index, ref playerinformation player)
    {
        if(IsValidIndex(index) == false)
        {
            return;
        }

        characterInfo[index].gameObject.SetActive(true);
        characterInfo[index].SetPlayer(isFameMode, ref player);
		if(GameMainObject.GetInstance().IsQuestStyleMode == true)
		{
			var networkManager = ManagerBase<NetworkManager>.GetInstance();
			if(networkManager != null && networkManager.GetSender() != null)
			{
				networkManager.GetSender().Sendrequest_stamina_information(player.objectid);
			}
		}
    }

    public void ClearPlayer(int index)
    {
        if (IsValidIndex(index) == false)
        {
            return;
        }

        characterInfo[index].Clear();
    }

    public void SetRoomMaster(int index, bool isMaster)
    {
        if (IsValidIndex(index) == false)
        {
            return;
        }

        characterInfo[index].SetRoomMaster(isMaster);
    }

    public void SetSlotStatus(int index, enum_slotstatus status)
    {
        if (IsValidIndex(index) == false)
        {
            return;
        }

        characterInfo[index].SetSlotStatus(status);
    }

    public void SetNowWriting(int index, bool isNowWriting)
    {
        if (IsValidIndex(index) == false)
        {
            return;
        }

        characterInfo[index].SetNowWriting(isNowWriting);
    }

    /// <summary>
    /// False for out-of-range indices and for hidden slots, so setters never write into a slot that
    /// SetAvailableSlotCount has hidden.
    /// </summary>
    bool IsValidIndex(int index)
    {
        if (index < 0 || index >= characterInfo.Count)
        {
            return false;
        }
        
        return characterInfo[index].gameObject.IsActiveInHierarchy();
    }

    /// <summary>
    /// モードを変更
    /// </summary>
    public void RemoveMemberMode(bool mode)
    {
		// A null mode clears the event mode. RemoveMemberMode and TransferMasterMode set the same
		// mode on every panel, so enabling one replaces the other, and disabling either clears
		// both.
		StandbyRoomCharacterInfoUI.EventMode? eventMode = null;
        
		if(mode == true)
		{
			eventMode = StandbyRoomCharacterInfoUI.EventMode.RemoveMember;
		}
        
		foreach (var info in characterInfo)
        {
            info.SetEventMode(eventMode);
        }
        
    }

    /// <summary>
    /// モードを変更
    /// </summary>
    public void TransferMasterMode(bool mode)
    {
        StandbyRoomCharacterInfoUI.EventMode? eventMode = null;
        
        if(mode == true)
        {
            eventMode = StandbyRoomCharacterInfoUI.EventMode.TransferMaster;
        }
        
        foreach (var info in characterInfo)
        {
            info.SetEventMode(eventMode);
        }
    }
    
    public void OnChangeMockBattleTeam(playerinformation[] members)
    {
        // Members with no matching panel are ignored.
        foreach(playerinformation member in members)
        {
            StandbyRoomCharacterInfoUI info = characterInfo.Find((StandbyRoomCharacterInfoUI obj) =>
            {
                if(obj.ObjectID == member.objectid)
                {
                    return true;
                }

                return false;
            });

            if(info != null)
            {
                info.UpdateMockBattleFlag(member);
            }
        }
    }
    
	/// <summary>
	/// The flag starts true and is flipped before each call, so the first call after one pitch
	/// passes false and calls alternate from then on. The loop runs until the coroutine is stopped
	/// or the object is destroyed.
	/// </summary>
	IEnumerator UpdateChangeMemberInfo()
	{
		bool isFameShow = true;
		
		while(true)
		{	
			yield return new WaitForSeconds(memberInfoSwitchPitch);

			isFameShow = !isFameShow;

			foreach(StandbyRoomCharacterInfoUI info in characterInfo)
			{
				info.OnChangeMemberInfo(isFameShow);
			}
		}
	}
}
