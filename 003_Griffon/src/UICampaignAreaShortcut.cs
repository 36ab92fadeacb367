/*
 * Shows a shortcut to one currently available quest area and hides it when none is found. Each
 * time the component is enabled, DuringCampaignCheck picks candidate areas by displayTarget and
 * passes OpenCampaign as the callback to QuestAreaParamManager. The first check that returns true
 * ends the search; otherwise CloseCampaign hides the window. OpenCampaign stores the area id and
 * fills in the name, the attribute and an icon loaded asynchronously. The button handlers use that
 * stored id to move to the area's list map or to open QuestAreaDetail.
 */
using UnityEngine;
using Game.NewResources;
using GriffonData;
using Solleren.Griffon.Quest;

/// <summary>
/// 開催中のクエスト区画への案内.
/// </summary>
public class UICampaignAreaShortcut : GriffonBehaviour
{
    //==============================================================================
    // シリアライズフィールド.
    //------------------------------------------------------------------------------
    /// <summary>
    /// 開催中のウィンドウ.
    /// </summary>
    [SerializeField] WindowBase areaShortcut;
    /// <summary>
    /// クエスト区画名ラベル.
    /// </summary>
    [SerializeField]
    private UILabel areaNameLabel;
    /// <summary>
    /// アイコンスプライト.
    /// </summary>
    [SerializeField] UISprite areaIconSprite;
    /// <summary>
    /// 属性スプライト.
    /// </summary>
    [SerializeField] UISprite attributeSprite;
    /// <summary>
    /// 表示対象.
    /// </summary>
    [SerializeField] DisplayTarget displayTarget;
    //------------------------------------------------------------------------------

    //==============================================================================
    // パラメータ.
    //------------------------------------------------------------------------------
    private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();
    //------------------------------------------------------------------------------

    //==============================================================================
    // 各種プロパティ.
    //------------------------------------------------------------------------------
    /// <summary>
    /// クエスト区画識別子プロパティ.
    /// </summary>
    private QuestAreaIdentifier AreaId { get; set; }
    //------------------------------------------------------------------------------

    void OnDestroy()
    {
        // Drops the icon callback, which refers to areaIconSprite.
        loadNotification.OnResult = null;
    }

    //==============================================================================
    // 開催中か確認.
    //------------------------------------------------------------------------------
    void OnEnable()
    {
        // The check reruns on every enable, so the shortcut follows the current campaign state
        // each time it is shown.
        DuringCampaignCheck();
    }

    /// <summary>
    /// 開催中のクエストを探す.
    /// </summary>
    private void DuringCampaignCheck()
    {
        switch (displayTarget)
        {
        // All tries guild, event, job change and job switch areas in that order and stops at the
        // first true result.
        case DisplayTarget.All:
            if (QuestAreaParamManager.IsUnlockArea(QuestAreaParamManager.FindDuringGuildQuestArea(), OpenCampaign))
            {
                return;
            }
            if (QuestAreaParamManager.IsUnlockArea(QuestAreaParamManager.FindDuringEventQuestArea(), OpenCampaign))
            {
                return;
            }
            if (QuestAreaParamManager.IsUnlockArea(QuestAreaLocationTableHelper.FindJobChangeQuestArea(), OpenCampaign))
            {
                return;
            }
            if (QuestAreaParamManager.IsUnlockArea(QuestAreaLocationTableHelper.FindJobSwitchQuestArea(), OpenCampaign))
            {
                return;
            }
            break;
        case DisplayTarget.GuildQuest:
            if (QuestAreaParamManager.IsUnlockArea(QuestAreaParamManager.FindDuringGuildQuestArea(), OpenCampaign))
            {
                return;
            }
            break;
        case DisplayTarget.EventQuest:
            if (QuestAreaParamManager.IsUnlockArea(QuestAreaParamManager.FindDuringEventQuestArea(), OpenCampaign))
            {
                return;
            }
            break;
        case DisplayTarget.JobChangeQuest:
            if (QuestAreaParamManager.IsUnlockArea(QuestAreaLocationTableHelper.FindJobChangeQuestArea(), OpenCampaign))
            {
                return;
            }
            break;

        // Unlike the All path, this case uses IsUnlockJobSwitchArea, which takes only the
        // callback.
        case DisplayTarget.JobSwitchQuest:
            if (QuestAreaParamManager.IsUnlockJobSwitchArea(OpenCampaign))
            {
                return;
            }
            break;
        }

        // Reached for any display target when none of its checks returned true.
        CloseCampaign();
    }
    #region 扉

    /// <summary>
    /// 開催中の範囲を開く
    /// </summary>
    /// <param name="item"></param>
    private void OpenCampaign(AreaParam item)
    {
        // The window is opened before its widgets are filled.
        WindowBase.OpenWnd(areaShortcut);

        // Stored for Btn_Click and Btn_AreaDetail.
        AreaId = item.masterData.id;

        // Each widget is optional, and unassigned ones are skipped.
        if (areaIconSprite != null)
        {
            SetIconSprite(item.masterData.icon);
        }
        if (areaNameLabel != null)
        {
            areaNameLabel.text = item.masterData.name;
        }

        if (attributeSprite != null)
        {
            attributeSprite.spriteName = ResourcesManager.GetAttributeSpriteName(item.masterData.attribute);
        }
    }
    /// <summary>
    /// 開催中の範囲を閉じる
    /// </summary>
    private void CloseCampaign()
    {
        WindowBase.CloseWnd(areaShortcut);
    }

    #endregion

    #region 画像設定.

    /// <summary>
    /// 画像のセット.
    /// </summary>
    private void SetIconSprite(int icon_id)
    {
        int atlasId = 0;
        string texName = string.Empty;
        // Resolves the icon id into an atlas id to load and a sprite name within that atlas.
        QuestAreaParamManager.GetIconTextureParams(icon_id, out atlasId, out texName);

        // Clearing the atlas keeps a previous icon from showing while the new one loads.
        areaIconSprite.atlas = null;
        // Replaces any earlier callback; a result that is not a GameObject leaves the sprite
        // without an atlas.
        loadNotification.OnResult = (obj) =>
            {
                GameObject back = obj as GameObject;
                if (back == null)
                {
                    return;
                }

                UIAtlas atlas = back.GetComponent<UIAtlas>();
                areaIconSprite.atlas = atlas;
                // The sprite name is applied only after the loaded atlas has been assigned.
                UIUtility.SetSprite(areaIconSprite, texName);
            };
        
        SingletonClass<ResourcesManager>.GetInstance().LoadQuestIcon(atlasId, loadNotification);
    }

    #endregion // 画像設定.

    #region アクション

    private void Btn_Click()
    {
        // The area id and the transition function are set before the fade starts.
        QuestScene.SetAreaId(AreaId);
        QuestScene.SetFadeExecFunc(QuestScene.MoveScene_AreaMapToListMap);
        QuestScene.FadeInOut();
    }

    private void Btn_AreaDetail()
    {
        WindowManager.PerformedToCreateAndWindow<QuestAreaDetail>((window) =>
            {
                // Looks up the area by the stored id, then opens the detail window before calling
                // Setup.
                AreaParam param = QuestAreaParamManager.FindAreaParam(AreaId);
                window.Open();
                window.Setup(param);
            });
    }
    #endregion

    //==============================================================================
    // 表示対象.
    //------------------------------------------------------------------------------
    private enum DisplayTarget
    {
        /// <summary>
        /// 全てから探す.
        /// </summary>
        All,
        /// <summary>
        /// ギルドクエストのみ.
        /// </summary>
        GuildQuest,
        /// <summary>
        /// イベントクエストのみ.
        /// </summary>
        EventQuest,
        /// <summary>
        /// 初級コースのみ.
        /// </summary>
        JobChangeQuest,
        /// <summary>
        /// 上級コースのみ.
        /// </summary>
        JobSwitchQuest,
    }
    //------------------------------------------------------------------------------
}
