/*
 * Shows guild and personal guild battle ranks plus the user's fame while a guild battle is
 * running. OnEnable subscribes to GuildBattleStatusModel.OnChange. When the battle is held, it
 * opens the window, blanks the labels, requests the ranking, and locks the ranking button while a
 * BattleScene instance is valid; UpdateRanking redraws on each change. Otherwise the window is
 * deactivated.
 */
using Griffon.Models;
using UnityEngine;
using Solleren.Griffon.Network;
using GriffonData;

public class UISimpleGuildBattleRanking : GriffonBehaviour
{
    [SerializeField]
    private UILabel pointLabel;

    [SerializeField]
    private UISprite guildRankSprite;

    [SerializeField]
    private UILabel guildRankingLabel;

    [SerializeField]
    private UISprite userRankSprite;

    [SerializeField]
    private UILabel userRankingLabel;

    [SerializeField]
    private GameButton rankingButton;

    [SerializeField]
    private WindowBase guildBattleRanking;

    private void OnEnable()
    {
        GuildBattleStatusModel.Get().OnChange += UpdateRanking;

        if (IsBeingHeld())
        {
            guildBattleRanking.Open();
            pointLabel.text = string.Empty;
            guildRankingLabel.text = string.Empty;
            userRankingLabel.text = string.Empty;

            GuildBattleStatusModel.Get().RequestRanking(null, null);

            rankingButton.SetButtonLock(MonoInstance<BattleScene>.isValid());
        }
        else
        {
            guildBattleRanking.gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        GuildBattleStatusModel.Get().OnChange -= UpdateRanking;
    }

    /// <summary>
    /// Requires both the released VS menu check and a guild battle schedule in session; if either
    /// fails, it returns false.
    /// </summary>
    private bool IsBeingHeld()
    {
        if (!EventScriptTutorial.IsReleasedVsMenu())
        {
            return false;
        }
        if (ScheduleModel.Get().GetInfoInSession(SCHEDULE_KIND.GUILD_BATTLE) == null)
        {
            return false;
        }

        return true;
    }

    private void UpdateRanking(GuildBattleStatusModel model)
    {
        // 9999999 is handled as no ranking: the icon is hidden and a fixed string-table text
        // replaces the number.
        if (model.Info.GuildRanking != 9999999)
        {
            SetRankIcon(guildRankSprite, model.Info.GuildRank);
            guildRankingLabel.text = string.Format(StringTableHelper.GetStringData(65, 9),
                                                 model.Info.GuildRanking);
        }
        else
        {
            guildRankSprite.gameObject.SetActive(false);
            guildRankingLabel.text = StringTableHelper.GetStringData(65, 14);
            pointLabel.text = StringTableHelper.GetStringData(65, 15);
        }

        if (model.Info.UserRanking != 9999999)
        {
            SetRankIcon(userRankSprite, model.Info.UserRank);
            userRankingLabel.text = string.Format(StringTableHelper.GetStringData(65, 9),
                                                 model.Info.UserRanking);
        }
        else
        {
            userRankSprite.gameObject.SetActive(false);
            userRankingLabel.text = StringTableHelper.GetStringData(65, 14);
        }

        // The point label shows UserInfoModel's Fame, not a value from the ranking model.
        pointLabel.text = UserInfoModel.Get().Fame.ToString();
    }

    /// <summary>
    /// The rank string doubles as the sprite name, and an empty or null rank hides the sprite.
    /// </summary>
    private void SetRankIcon(UISprite rankSprite, string rank)
    {
        rankSprite.gameObject.SetActive(!string.IsNullOrEmpty(rank));
        rankSprite.spriteName = rank;
    }
}
