/*
 * Shows guild and personal ranks for a running guild quest campaign. OnEnable subscribes to
 * CampaignQuestRankingModel.OnChange and then looks for a guild quest area that is in its period
 * and unlocked. If one is found, it opens both windows, blanks the labels and rank icons, and
 * requests the ranking by campaign code; UpdateRanking fills the display when the model raises
 * OnChange. Without such an area both windows are deactivated, but the handler stays subscribed
 * until OnDisable.
 */
using Griffon.Models;
using GriffonData;
using UnityEngine;

public class UISimpleCampaignQuestRanking : GriffonBehaviour
{
    [SerializeField]
    private UISprite guildRankSprite;

    [SerializeField]
    private UILabel guildRankLabel;

    [SerializeField]
    private UILabel guildRankingLabel;

    [SerializeField]
    private UISprite userRankSprite;

    [SerializeField]
    private UILabel userRankLabel;

    [SerializeField]
    private UILabel userRankingLabel;

    [SerializeField]
    private GameButton rankingButton;

    [SerializeField]
    private WindowBase guildQuestComboRestTime;

    [SerializeField]
    private WindowBase guildQuestRanking;

    private QuestAreaLocationData AreaData
    {
        get;
        set;
    }

    private void OnEnable()
    {
        CampaignQuestRankingModel.Get().OnChange += UpdateRanking;

        AreaData = FindDuringGuildQuestArea();
        if (AreaData != null)
        {
            guildQuestRanking.Open();
            guildQuestComboRestTime.Open();
            guildRankingLabel.text = string.Empty;
            userRankingLabel.text = string.Empty;

            HideRank(guildRankSprite, guildRankLabel);
            HideRank(userRankSprite, userRankLabel);

            // The ranking button stays locked whenever a BattleScene instance is valid.
            rankingButton.SetButtonLock(MonoInstance<BattleScene>.isValid());

            CampaignQuestRankingModel.Get().RequestRanking(AreaData.campaignCode, null);
        }
        else
        {
            guildQuestRanking.gameObject.SetActive(false);
            guildQuestComboRestTime.gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        CampaignQuestRankingModel.Get().OnChange -= UpdateRanking;
    }

    /// <summary>
    /// Returns null when no guild quest area is in its period, or when the area found is not
    /// unlocked.
    /// </summary>
    private QuestAreaLocationData FindDuringGuildQuestArea()
    {
        QuestAreaLocationData data = QuestAreaParamManager.FindDuringGuildQuestArea();
        if (data != null)
        {
            Solleren.Griffon.Quest.AreaParam area = QuestAreaParamManager.FindAreaParam(data.id);

            // 期間内だかリリースしていないので除外する
            if (!QuestAreaParamManager.IsUnlock(area))
            {
                data = null;
            }
        }

        return data;
    }

    private void UpdateRanking(CampaignQuestRankingModel model)
    {
        // 9999999 is handled as no ranking: the rank is hidden and a fixed string-table text is
        // shown instead of a number.
        if (model.Info.GuildRanking != 9999999)
        {
            SetRank(guildRankSprite, guildRankLabel, model.Info.GuildRank, model.Info.GuildGroup);
            guildRankingLabel.text = string.Format(StringTableHelper.GetStringData(65, 9),
                                                 model.Info.GuildRanking);
        }
        else
        {
            HideRank(guildRankSprite, guildRankLabel);
            guildRankingLabel.text = StringTableHelper.GetStringData(65, 14);
        }

        if (model.Info.UserRanking != 9999999)
        {
            SetRank(userRankSprite, userRankLabel, model.Info.UserRank, model.Info.UserGroup);
            userRankingLabel.text = string.Format(StringTableHelper.GetStringData(65, 9),
                                                 model.Info.UserRanking);
        }
        else
        {
            HideRank(userRankSprite, userRankLabel);
            userRankingLabel.text = StringTableHelper.GetStringData(65, 14);
        }
    }

    /// <summary>
    /// The label text comes from string table entry (71, 17) formatted with rank and group. The
    /// sprite shows only for a non-empty rank and uses the rank string itself as its sprite name,
    /// so rank "S" selects sprite "S".
    /// </summary>
    private void SetRank(UISprite rankSprite, UILabel rankLabel, string rank, string group)
    {
        if (rankLabel != null)
        {
            rankLabel.text = string.Format(StringTableHelper.GetStringData(71, 17), rank, group);
        }
        if (rankSprite != null)
        {
            rankSprite.gameObject.SetActive(!string.IsNullOrEmpty(rank));
            rankSprite.spriteName = rank;
        }
    }

    /// <summary>
    /// Null-checked like SetRank, so either widget may be left unassigned.
    /// </summary>
    private void HideRank(UISprite rankSprite, UILabel rankLabel)
    {
        if (rankLabel != null)
        {
            rankLabel.text = string.Empty;
        }
        if (rankSprite != null)
        {
            rankSprite.gameObject.SetActive(false);
        }
    }


}
