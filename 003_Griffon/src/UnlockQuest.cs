/*
 * Shows the quests unlocked by clearing a quest and, for the room master, lets one be chosen next.
 * SetupWindow records the cleared quest and starts ExecutePopAnimation. That coroutine refreshes
 * quest parameters, picks the area to show and fills either the campaign list or the normal list.
 * On a first unlock it plays the unlock effect and pops the new quests in. It then either enables
 * selection through the plate animation or closes. Close restores QuestManager's area to the
 * cleared quest's area and runs the close callback once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Griffon;
using Griffon.Models;
using GriffonData;

public class UnlockQuest : WindowBase
{
	[SerializeField]
	private int questUnlockID;
	
	[SerializeField]
	private GameObject FxPosDummy = null;
	
	/// <summary>
    /// クエストリストのインスタンス生成用プレハブ.
    /// </summary>
    [SerializeField]
    private GameObject campaignQuestListInstance = null;

    /// <summary>
    /// クエストリストのインスタンス生成用プレハブ.
    /// </summary>
    [SerializeField]
    private GameObject questListInstance = null;

    /// <summary>
    /// 開放プレートのアニメーション.
    /// </summary>
    [SerializeField]
    private Animation plateAnim = null;

    /// <summary>
    /// エフェクトルート.
    /// </summary>
    EffectRootController effectRoot;

    /// <summary>
    /// キャンペーンクエスト一覧.
    /// </summary>
    CampaignQuestList campaignQuestList = null; 
        
    /// <summary>
    /// クエスト一覧.
    /// </summary>
    QuestList questList = null;

    /// <summary>
    /// 選択中のクエスト情報.
    /// </summary>
    GriffonData.QuestTableItem currentQuestInfo = null;

    /// <summary>
    /// クローズ時に実行する関数.
    /// </summary>
    System.Action OnCloseFunction = null;
	
	[SerializeField]
	private int questAppearSE = 110020;

    /// <summary>
    /// キャンペーン進入可能済みか.
    /// </summary>
    bool IsCampaign { get; set; }
    /// <summary>
    /// ルームマスターか.
    /// </summary>
    bool IsRoomMaster { get; set; }
    /// <summary>
    /// 選択不可か.
    /// </summary>
    bool IsDisableSelect { get; set; }

    // ------------------------------------
    // public function.
    // ------------------------------------

    /// <summary>
    /// 開く.
    /// </summary>
    public static void OpenWindow(
        QuestIdentifier questID,
        bool isRoomMaster,
        bool isFirstTime,
        System.Action _OnCloseFunction
    )
    {
        // Open runs before SetupWindow, so the setup coroutine starts on an opened window.
        WindowManager.PerformedToCreateAndWindow<UnlockQuest>((UnlockQuest window) => {
            window.Open();
            window.SetupWindow(questID, isRoomMaster, isFirstTime, _OnCloseFunction);
        });
    }

    public static void DeleteWindow()
    {
        WindowManager.Delete(Window.WindowIndex.UnlockQuest);
    }

    /// <summary>
    /// 閉じる.
    /// </summary>
    public static void CloseWindow()
    {
        // Does nothing if the window does not currently exist.
        WindowBase window = WindowManager.GetWindow(Window.WindowIndex.UnlockQuest);
        if(window != null){
            window.Close();
        }
    }
    // ------------------------------------
    // private function.
    // ------------------------------------

    /// <summary>
    /// 起動時処理
    /// </summary>
    private void Awake()
    {
        // Both lists are instantiated up front; only the one matching IsCampaign is opened later.
        effectRoot = EffectRootController.FindEffectRoot();
	
        int layer = this.gameObject.layer;

        InstantiateObject.Instantiate(ref campaignQuestListInstance);
        campaignQuestList = UIUtility.GetInstanceComponent<CampaignQuestList>(campaignQuestListInstance);
        campaignQuestList.IsUnlockMode = true;
        campaignQuestList.ScrollLimit = false;

        // Every descendant takes this window's layer.
        campaignQuestList.transform.ExecuteActionRecursively( (Transform obj) => {
            obj.gameObject.layer = layer;
        } );
        
        InstantiateObject.Instantiate(ref questListInstance);
        questList = UIUtility.GetInstanceComponent<QuestList>(questListInstance);
        questList.IsUnlockMode = true;
		questList.ScrollLimit = false;

        questList.transform.ExecuteActionRecursively( (Transform obj) => {
            obj.gameObject.layer = layer;
        } );
    }

    private void SetupWindow(
        QuestIdentifier questID,
        bool isRoomMaster,
        bool isFirstTime,
        System.Action _OnCloseFunction
    )
    {
        IsRoomMaster = isRoomMaster;
        // Selection stays blocked until the plate animation finishes.
        IsDisableSelect = true;
        currentQuestInfo = QuestTableHelper.GetQuestInfo(questID);
        // A quest missing from the table counts as non-campaign.
        IsCampaign = (currentQuestInfo != null) ? (currentQuestInfo.difficulty == Solleren.Griffon.Network.DIFFICULTY.CAMPAIGN) : false;
        OnCloseFunction = _OnCloseFunction;
        
        if (!SetupQuest(questID, isRoomMaster, isFirstTime)) {
            Close();
            return;
        }
    }
    
    /// <summary>
    /// クエストを準備.
    /// </summary>
    private bool SetupQuest(
        QuestIdentifier questID,
        bool isRoomMaster,
        bool isFirstTime
    )
    {
        StartCoroutine(ExecutePopAnimation(questID, isRoomMaster, isFirstTime));
        return true;
    }

    private IEnumerator ExecutePopAnimation(
        QuestIdentifier questID,
        bool isRoomMaster,
        bool isFirstTime
    )
    {
        // The plate is hidden until the end of the sequence.
        this.plateAnim.gameObject.SetActive(false);
		
		List<GriffonData.QuestTableItem> quests = QuestTableHelper.GetChildrenQuest(questID);
		
        // Holds the child quest codes plus the cleared quest's code; children 11 and 12 after
        // clearing 10 give [11, 12, 10].
        List<int?> updateQuests = quests.ConvertAll(input => (int?)input.questId.code);
        updateQuests.Add(questID.code);

        // Waits for the parameter update before the area and list setup use it.
        yield return StartCoroutine(QuestRoomModel.UpdateQuestParam(updateQuests));
		
		QuestManager.GetInstance().AreaId = GetUnlockAreaCode(questID, quests, isFirstTime);
		
		// Children whose parameter entry exists but has no server data get placeholder data
		// through SetupDummyData.
		foreach (var quest in quests){
			var param = QuestParamManager.FindQuestParam(quest.questId);
			if (param != null && param._serverData == null) {
				QuestParamManager.GetInstance().SetupDummyData(quest.questId, true);
			}
		}

        this.InitializeQuestList(quests, isFirstTime);
		
		yield return new WaitForSeconds(1.0f);
		
		// On a first unlock, InitializeQuestList hid the new quests, and they are revealed here
		// one at a time.
		if (isFirstTime)
		{	
			// エフェクト再生の為にquestsが必要.
			if(quests != null && quests.Count > 0){
				// クエスト解放エフェクト.
				yield return StartCoroutine(effectRoot.CreateAndPlayEndEffect(questUnlockID, FxPosDummy.transform.position));			}
						
            foreach(var quest in quests)
			{
                // Only quests in the area chosen by GetUnlockAreaCode pop in; the others stay
                // hidden.
                if (quest.areaId != QuestManager.GetInstance().AreaId) continue;
				
                bool isFinishedAnim = false;
                Logger.Warning("ExecPopAnim " + quest.questId.code);
                if (this.IsCampaign) {
                    campaignQuestList.SetVisibleListItem(quest.questId, true);
                    campaignQuestList.StartListItemPopAnimation( quest.questId, (obj) => {
                                    isFinishedAnim = true;
                                    SoundManager.OneShotSE(questAppearSE, "Unlock");
													}
													);
                }
                else
				{
                    questList.SetVisibleListItem(quest.questId, true);
                    
                    questList.StartListItemPopAnimation( quest.questId, (obj) => {
                                    isFinishedAnim = true;
                                    SoundManager.OneShotSE(questAppearSE, "Unlock");
													}
													);
                }
				
                // Polls each frame until the pop callback fires, so quests appear in list order
                // with a one second gap.
                while (!isFinishedAnim) { yield return null; }
                
                yield return new WaitForSeconds(1.0f);
				
            }
        }
        
        // Only the room master gets a selectable list; anyone else sees the result for one second,
        // then the window closes.
        if (IsRoomMaster){
            this.plateAnim.gameObject.SetActive(true);
            var aa= ActiveAnimation.Play( this.plateAnim, null, AnimationOrTween.Direction.Forward,  AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable );
            aa.onFinished = (ActiveAnimation anim) => {
                IsDisableSelect = false;
            };
		}
		else
		{
            yield return new WaitForSeconds(1.0f);
			Close();
        }

        yield break;
    }

    /// <summary>
    /// Opens the list matching IsCampaign and closes the other. Only the room master gets the click
    /// callback; the campaign list also hides its buttons.
    /// </summary>
    private void InitializeQuestList(List<GriffonData.QuestTableItem> quests, bool isFirstTime)
    {
        if (this.IsCampaign) {
            campaignQuestList.Open();
            questList.Close();
            campaignQuestList.SetVisibleButtons(false);
            
			if (IsRoomMaster) {
				campaignQuestList.SetClickListItemCallback( OnClickQuest );
			}
			
			// 開始時クエストの初期化.
			if(isFirstTime){
				// Hidden here so the pop sequence can reveal them.
				foreach (var questItem in quests) {
					campaignQuestList.SetVisibleListItem(questItem.questId, false);
				}
			}
		}
		else
		{
            questList.Open();
            campaignQuestList.Close();
			
			if (IsRoomMaster) {
				questList.SetClickListItemCallback( OnClickQuest );
			}
			
			// 開始時クエストの初期化.
			if(isFirstTime){
				foreach (var questItem in quests) {
					questList.SetVisibleListItem(questItem.questId, false);
				}
			}
        }
    }
	
	
	/// <summary>
	/// Example: a cleared quest in area A with children in areas A, B and C returns B on a first
	/// unlock (the first child outside A) and A otherwise. An unknown cleared quest yields
	/// QuestAreaIdentifier.Default.
	/// </summary>
	private QuestAreaIdentifier GetUnlockAreaCode(QuestIdentifier clearQuestID, List<GriffonData.QuestTableItem> quests, bool isFirstTime)
	{
		QuestTableItem clearQuestItem = QuestTableHelper.GetQuestInfo(clearQuestID);
		
		if(clearQuestItem == null){
			return QuestAreaIdentifier.Default;
		}
        
		if(isFirstTime)		// 全てのクエストだった場合ユーザーのエリアを返す.
		{
	        if (quests != null && quests.Count > 0) 
	        {
	            foreach(var quest in quests) {
	                if (quest.areaId != clearQuestItem.areaId) {
	                    return quest.areaId;
	                }
	            }
	        }
		}
		
        return clearQuestItem.areaId;
    }

    /// <summary>
    /// クエストを選択.
    /// </summary>
    /// <param name="questId">Quest identifier.</param>
    private void OnClickQuest(QuestIdentifier questId) 
	{
        // Ignored for non-masters and until the plate animation has finished.
        if (!IsRoomMaster || IsDisableSelect)
		{
			return;
		}
		
		GriffonData.QuestTableItem selectQuestInfo = QuestTableHelper.GetQuestInfo(questId);

        // Choosing a quest in another area does not change the quest. It asks for confirmation
        // and, on OK, escapes the battle through BattleScene if one exists.
        if(selectQuestInfo != null && currentQuestInfo != null && selectQuestInfo.areaId.code != currentQuestInfo.areaId.code){
			
            CommonDialog.Open_OkCancel(
				StringTableHelper.GetStringData(65, 68),
                () => {
					if(BattleScene.GetInstance() != null){
                    	BattleScene.GetInstance().OnBattleEscape();
					}
                },
                () => {}
            );
			return;
		}

        // On the server's reply, the change is announced through the network sender when one is
        // available, and the window closes.
        QuestRoomModel.RequestQuestChange(questId, (Solleren.Griffon.Network.AcceptQuestResponse res, QuestIdentifier? id) => {
            NetworkManager networkManager = NetworkManager.GetInstance();
            if(networkManager != null && networkManager.GetSender() != null){
                networkManager.GetSender().Sendrequest_update_quest(0);
            }
            Close();
        });
    }

    /// <summary>
    /// 開く.
    /// </summary>
    public override void Open()
    {
        base.Open();
    }   


    /// <summary>
    /// 閉じる.
    /// </summary>
    public override void Close() 
    {        
        base.Close();

        campaignQuestList.Close();
        questList.Close();
        
        // Overrides the area set during the pop sequence, returning QuestManager to the cleared
        // quest's area.
        if (currentQuestInfo != null) {
            QuestManager.GetInstance().AreaId = currentQuestInfo.areaId;
        }
		
        currentQuestInfo = null;
        
        // Cleared after the call so a second Close, which several paths can trigger, does not run
        // it again.
        if (OnCloseFunction != null) {
            OnCloseFunction();
            OnCloseFunction = null;
        }
    }

    /// <summary>
    /// 閉じるボタン.
    /// </summary>
    private void OnCloseButton() 
    {
        Close();
    }   

}
