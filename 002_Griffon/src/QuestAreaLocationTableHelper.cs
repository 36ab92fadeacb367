/*
 * Finds rows in the quest area location table of the DatabaseAsset singleton, and classifies a row
 * by its campaignType. Each Find returns the first matching row in table order, or null when no
 * row matches. The finders for the current guild and event areas also need isCurrentCampaignArea.
 * The day-of-week finder instead checks the local calendar day through
 * IsDuringDayOfTheWeekQuestArea.
 */
using System;
using Solleren.Griffon.Network;

public static class QuestAreaLocationTableHelper
{
    public static GriffonData.QuestAreaLocationData GetQuestAreaLocationData(GriffonData.QuestAreaIdentifier id)
    {
        return DatabaseAsset.GetInstance().Database.QuestAreaLocationTable.Find(obj => obj.id == id);
    }

    public static GriffonData.QuestAreaLocationData GetQuestAreaLocationData(int campaignCode)
    {
        // A campaign code of 0 returns null before any search, so rows whose campaignCode is 0 are
        // never returned by this overload.
        if (campaignCode == 0)
        {
            return null;
        }
        return DatabaseAsset.GetInstance().Database.QuestAreaLocationTable.Find(obj => obj.campaignCode == campaignCode);
    }

    public static GriffonData.QuestAreaLocationData FindCurrentGuildQuestArea()
    {
        // A row must be flagged current and be of the guild quest type. If several rows qualify,
        // only the first is returned.
        return DatabaseAsset.GetInstance().Database.QuestAreaLocationTable.Find(obj => (obj.isCurrentCampaignArea && obj.campaignType == CAMPAIGN_TYPE.GUILD_QUEST));
    }

    public static GriffonData.QuestAreaLocationData FindDuringDailyQuestArea()
    {
        return null;
    }

    public static GriffonData.QuestAreaLocationData FindDuringDayOfTheWeekQuestArea()
    {
        // The result changes with the local day, since each row is tested against today's
        // DayOfWeek.
        return DatabaseAsset.GetInstance().Database.QuestAreaLocationTable.Find(obj => IsDuringDayOfTheWeekQuestArea(obj));
    }

    /// <summary>
    /// 現在開催中のイベント
    /// </summary>
    public static GriffonData.QuestAreaLocationData FindCurrentEventQuestArea()
    {
        return DatabaseAsset.GetInstance().Database.QuestAreaLocationTable.Find(obj => (obj.isCurrentCampaignArea && obj.campaignType == CAMPAIGN_TYPE.EVENT_QUEST));
    }

    /// <summary>
    /// 転職コンテンツに含まれるエリア
    /// </summary>
    public static GriffonData.QuestAreaLocationData FindJobChangeQuestArea()
    {
        // Unlike the guild and event finders, this has no isCurrentCampaignArea check, so the
        // first row of this type is returned whether or not it is current.
        return DatabaseAsset.GetInstance().Database.QuestAreaLocationTable.Find(obj => (obj.campaignType == CAMPAIGN_TYPE.SPECIAL_QUEST));
    }

    /// <summary>
    /// 転職上級コンテンツに含まれるエリア
    /// </summary>
    public static GriffonData.QuestAreaLocationData FindJobSwitchQuestArea()
    {
        return DatabaseAsset.GetInstance().Database.QuestAreaLocationTable.Find(obj => (obj.campaignType == CAMPAIGN_TYPE.SPECIAL2_QUEST));
    }

    public static bool IsDayOfTheWeekQuestArea(GriffonData.QuestAreaLocationData data)
    {
        return (data.campaignType == CAMPAIGN_TYPE.DAY_OF_WEEK_QUEST);
    }

    public static bool IsSharedMonsterQuestArea(GriffonData.QuestAreaLocationData data)
    {
        return (data.campaignType == CAMPAIGN_TYPE.CAMPAIGN_TYPE_BOSS);
    }

    public static bool IsGuildQuestArea(GriffonData.QuestAreaLocationData data)
    {
        return (data.campaignType == CAMPAIGN_TYPE.GUILD_QUEST);
    }

    public static bool IsEventQuestArea(GriffonData.QuestAreaLocationData data)
    {
        return (data.campaignType == CAMPAIGN_TYPE.EVENT_QUEST);
    }

    public static bool IsSpcialQuestArea(GriffonData.QuestAreaLocationData data)
    {
        return (data.campaignType == CAMPAIGN_TYPE.SPECIAL_QUEST);
    }

    public static bool IsSpcial2QuestArea(GriffonData.QuestAreaLocationData data)
    {
        return (data.campaignType == CAMPAIGN_TYPE.SPECIAL2_QUEST);
    }

    public static bool IsCampaignArea(GriffonData.QuestAreaLocationData data)
    {
        // Any type other than CAMPAIGN_TYPE_UNKNOWN counts, so daily, guild, event, special and
        // time-limited areas are all campaign areas here.
        return (data.campaignType != CAMPAIGN_TYPE.CAMPAIGN_TYPE_UNKNOWN);
    }

    public static bool IsTimeLimitedQuestArea(GriffonData.QuestAreaLocationData data)
    {
        return (data.campaignType == CAMPAIGN_TYPE.TIME_LIMITED_QUEST);
    }

    public static bool IsDuringDailyQuest(GriffonData.QuestAreaLocationData data)
    {
        return false;
    }

    public static bool IsDailyQuestArea(GriffonData.QuestAreaLocationData data)
    {
        return (data.campaignType == CAMPAIGN_TYPE.DAILY_QUEST);
    }

    public static bool IsDuringDayOfTheWeekQuestArea(GriffonData.QuestAreaLocationData data)
    {
        // The type is checked first, so rows of other types never match on their dayOfTheWeek
        // value.
        if (!IsDayOfTheWeekQuestArea(data))
        {
            return false;
        }
        // DateTime.Now is local device time, and DayOfWeek numbers Sunday as 0 through Saturday as
        // 6. A row with dayOfTheWeek 3 therefore matches only on a local Wednesday.
        DateTime now = DateTime.Now;
        return (data.dayOfTheWeek == (int)now.DayOfWeek);
    }
}
