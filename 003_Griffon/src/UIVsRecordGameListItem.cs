/*
 * A list row for one team game in the versus record. SetRecord fills the game number, local time
 * range, participants, game count, wins and losses, and a state text. It also keeps the session
 * hour and game index that the record window uses to open the detail view. Rows for games that are
 * not closed are locked.
 */
using Griffon.Models;
using UnityEngine;

public class UIVsRecordGameListItem : UIListItemBase
{
    [SerializeField]
    UILabel gameCountLabel = null;
    [SerializeField]
    UILabel timeLabel = null;
    [SerializeField]
    UILabel playerCountLabel = null;
    [SerializeField]
    UILabel matchCountLabel = null;
    [SerializeField]
    UILabel winCountLabel = null;
    [SerializeField]
    UILabel stateLabel = null;

    /// <summary>
    /// Taken from BeginAt.Hour as stored, before any local time conversion.
    /// </summary>
    public int SessionHour
    {
        get;
        private set;
    }

    public int GameIndex
    {
        get;
        private set;
    }

    public void SetRecord(PvpTeamMatchRecordInfo info)
    {
        // Stored for OnSelectListItem in UIVsRecord, which passes both values to the detail
        // window.
        this.SessionHour = info.BeginAt.Hour;
        this.GameIndex = info.GameIndex;
        

            this.gameCountLabel.text = string.Format(
                StringTableHelper.GetStringData(59, 1),
                info.KindGameIndex);

            // The displayed time range uses local time, unlike SessionHour.
            var begin_local = info.BeginAt.ToLocalTime();
            var end_local = info.EndAt.ToLocalTime();
            this.timeLabel.text = string.Format(
                StringTableHelper.GetStringData(59, 25),
                begin_local.Hour,
                begin_local.Minute,
                end_local.Hour,
                end_local.Minute);


        this.playerCountLabel.text = info.Participants.ToString();
        this.matchCountLabel.text = info.Games.ToString();

        this.winCountLabel.text = string.Format(
            StringTableHelper.GetStringData(59, 28),
            info.Wins, info.Losses);

        string state = string.Empty;
        // Closed takes priority over in-session. A game that is neither gets the third text.
        if (info.Closed)
        {
            state = StringTableHelper.GetStringData(59, 40);
        }
        else if (info.IsInSession())
        {
            state = StringTableHelper.GetStringData(59, 41);
        }
        else
        {
            state = StringTableHelper.GetStringData(59, 42);
        }
        this.stateLabel.text = state;

        // Only closed games are left unlocked.
        this.SetLock(!info.Closed);
    }
}
