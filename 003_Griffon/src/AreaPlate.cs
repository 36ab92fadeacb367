/*
 * Fills an area plate for one quest area. SetParams looks up the area's parameters by identifier
 * and passes them through a fixed series of steps, each of which sets a label, gauge or sprite, or
 * switches one section on or off according to the area kind read from the master data. A null
 * parameter gives an empty name, the Invalid attribute, shown gauges and every special section
 * hidden. SetAreaPlate reads the active state left by the daily, share monster and time-limited
 * steps, so it has to run after them.
 */
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using Griffon;
using Griffon.Models;
using GriffonData;
using Game.NewResources;
using UnityEngine;


public class AreaPlate : GriffonBehaviour
{
    [SerializeField]
    private UIQuestAreaIcon areaIcon;
    [SerializeField]
    private UILabel _nameLabel;
    [SerializeField]
    private UIFilledGauge _completeGauge;
    [SerializeField]
    private UIFilledGauge _unlockGauge;

    [SerializeField]
    private GameObject collectGuildQuest;
    [SerializeField]
    private UILabel guildQuestProgressLabel;
    [SerializeField]
    private UILabel guildQuestPointLabel;

    [SerializeField]
    private UISprite attributeSprite;

    [SerializeField]
    private GameObject collectEventQuest;
    [SerializeField]
    private UILabel eventQuestPointLabel;

    [SerializeField]
    private GameObject dailyQuestAreaPlate;

    [SerializeField]
    private UISprite dailyAttributeSprite;

    [SerializeField]
    private GameObject normalAreaPlate;

    [SerializeField]
    private GameObject shareMonsterAreaPlate;

    [SerializeField]
    private AreaPlateTimeLimitedQuest timeLimitedQuest;


    public void SetParams(QuestAreaIdentifier areaId)
    {
        // The result may be null; most steps below check for that before reading master data,
        // while SetIcon and the rate lookups pass it on as it is.
        var param = QuestAreaParamManager.FindAreaParam(areaId);

        SetName(param);
        SetIcon(param);
        SetCompleteRate(param);
        SetUnlockRate(param);
        SetGuildQuest(param);
        SetEventQuest(param);
        SetDayOfTheWeekQuest(param);
        SetShareMonsterQuest(param);
        SetTimeLimitedQuest(param);
        SetAreaPlate(param);
        SetAttribute(param);
    }

    private void SetName(AreaParam param)
    {
        var name = param != null ? param.masterData.name : string.Empty;
        UIUtility.SetLabelText(_nameLabel, name);
    }

    private void SetIcon(AreaParam param)
    {
        this.areaIcon.SetAreaIcon(param);
    }

    private void SetCompleteRate(AreaParam param)
    {
        // The gauge may be left unassigned in the inspector, in which case this step does nothing.
        if (this._completeGauge == null)
        {
            return;
        }

        // Campaign areas show no completion gauge at all.
        if (param != null && QuestAreaLocationTableHelper.IsCampaignArea(param.masterData))
        {
            this._completeGauge.gameObject.SetActive(false);
            return;
        }

        this._completeGauge.gameObject.SetActive(true);

        this._completeGauge.NowValue = QuestAreaParamManager.GetCompleteRate(param);
        // The maximum is fixed at 100, so the rate is read against 100: a NowValue of 40 means 40
        // of 100.
        this._completeGauge.MaxValue = 100;
    }

    private void SetUnlockRate(AreaParam param)
    {
        if (this._unlockGauge == null)
        {
            return;
        }

        // As with the completion gauge, campaign areas hide the unlock gauge, and other areas show
        // it against a maximum of 100.
        if (param != null && QuestAreaLocationTableHelper.IsCampaignArea(param.masterData))
        {
            this._unlockGauge.gameObject.SetActive(false);
            return;
        }

        this._unlockGauge.gameObject.SetActive(true);

        this._unlockGauge.NowValue = QuestAreaParamManager.GetUnlockRate(param);
        this._unlockGauge.MaxValue = 100;
    }

    private void SetGuildQuest(AreaParam param)
    {
        // Guild quest areas show the current guild stratum and point total from the campaign quest
        // ranking model; other areas, or a null parameter, hide that block.
        if(param != null && QuestAreaLocationTableHelper.IsGuildQuestArea(param.masterData))
        {
            this.collectGuildQuest.SetActive(true);
            CampaignQuestRankingModel model = CampaignQuestRankingModel.Get();
            this.guildQuestProgressLabel.text = model.Info.GuildMaxStratum;
            this.guildQuestPointLabel.text = model.Info.Point.ToString();
            return;
        }

        this.collectGuildQuest.SetActive(false);
    }

    private void SetEventQuest(AreaParam param)
    {
        // Event quest areas show the point total from the event quest status model; any other area
        // hides the block.
        if (param != null && QuestAreaLocationTableHelper.IsEventQuestArea(param.masterData))
        {
            this.collectEventQuest.SetActive(true);
            EventQuestStatusModel model = EventQuestStatusModel.Get();
            this.eventQuestPointLabel.text = model.Info.Point.ToString();
            return;
        }

        this.collectEventQuest.SetActive(false);
    }

    private void SetDayOfTheWeekQuest(AreaParam param)
    {
        // SetAreaPlate reads this plate's active state later to decide on the normal plate.
        if (param != null && QuestAreaLocationTableHelper.IsDayOfTheWeekQuestArea(param.masterData))
        {
            this.dailyQuestAreaPlate.SetActive(true);
        }
        else
        {
            this.dailyQuestAreaPlate.SetActive(false);
        }
    }

    private void SetShareMonsterQuest(AreaParam param)
    {
        if (param != null && QuestAreaLocationTableHelper.IsSharedMonsterQuestArea(param.masterData))
        {
            shareMonsterAreaPlate.SetActive(true);
            return;
        }

        shareMonsterAreaPlate.SetActive(false);
    }

    private void SetTimeLimitedQuest(AreaParam param)
    {
        if (param != null && QuestAreaLocationTableHelper.IsTimeLimitedQuestArea(param.masterData))
        {
            // The child plate fills its own icon, name, attribute and countdown from the same
            // parameters.
            timeLimitedQuest.Setup(param);
            timeLimitedQuest.gameObject.SetActive(true);
            return;
        }

        timeLimitedQuest.gameObject.SetActive(false);
    }

    private void SetAreaPlate(AreaParam param)
    {
        // The normal plate shows only when none of the special plates is active. activeSelf
        // ignores the parents, so an inactive parent does not change which plate shows.
        this.normalAreaPlate.SetActive(
            !this.dailyQuestAreaPlate.activeSelf &&
            !this.shareMonsterAreaPlate.activeSelf &&
            !this.timeLimitedQuest.gameObject.activeSelf);
    }

    private void SetAttribute(AreaParam param)
    {
        // With no parameter, the Invalid attribute is used for the sprite name lookup.
        ATTRIBUTE attribute = param != null ? param.masterData.attribute : ATTRIBUTE.Invalid;
        string spriteName = ResourcesManager.GetAttributeSpriteName(attribute);
        this.attributeSprite.spriteName = spriteName;
        // Both the normal and the daily attribute sprites get the same name, so whichever plate is
        // showing has it.
        this.dailyAttributeSprite.spriteName = spriteName;
    }
}
