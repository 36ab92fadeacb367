/*
 * Drives the remaining-time countdown from a schedule's end time, using a quest's code with the
 * QUEST kind or an area's campaign code with a given kind.
 */
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;
using Griffon.Models;


public class OrdersListItemRemainingTime : UIRemainingTime
{
    [SerializeField]
    private int debugTime = 0;

    public void SetQuest( QuestIdentifier questId )
    {
        Initialize( questId.code, SCHEDULE_KIND.QUEST );
    }


    public void SetArea( QuestAreaLocationData area, SCHEDULE_KIND? kind )
    {
        var campaignCode = ( area != null ) ? area.campaignCode : 0;
        Initialize( campaignCode, kind );
    }


    /// <summary>
    /// A null kind or a missing schedule passes a null end time to SetEndTime; a null area uses
    /// code 0.
    /// </summary>
    private void Initialize( int code, SCHEDULE_KIND? kind )
    {
        var schedule = kind.HasValue ?
                       ScheduleModel.Get().GetSchedules( code, kind.Value ) :
                       null;
        SetEndTime( ( schedule != null ) ? schedule.EndAt : ( System.DateTime? )null );
    }
}
