/*
 * Shows a quest's completion progress as a gauge out of 100. Below 100 it also shows a reward
 * hint, choosing the stone icon or the generic icon depending on which reward list holds the stone
 * item code.
 */
using UnityEngine;
using Solleren.Griffon.Quest;
using Solleren.Griffon.Network;
using GriffonData;

public class OrdersListItemComplete : MonoBehaviour
{
    [SerializeField]
    private UIBarGauge    gauge;

    [SerializeField]
    private UILineUp      itemRoot;

    [SerializeField]
    private GameObject     collectReward;
    

    [SerializeField]
    private GameObject     stoneIcon;

    [SerializeField]
    private GameObject     othersIcon;



    public void SetQuestParam( QuestParam param )
    {
        // The object is hidden when progress is not enabled for the quest, but the gauge and icons
        // are still filled in.
        this.gameObject.SetActive( QuestTableHelper.IsEnableProgress( param._masterData ) );

        var now = QuestParamManager.GetProgress( param );
        var max = 100;
        // Only exactly 100 counts as perfect; any other value keeps the reward hint visible.
        var isPerfect = (now == max);

        if( gauge != null )
        {
            gauge.NowValue = now;
            gauge.MaxValue = max;
        }

        if( isPerfect )
        {
            collectReward.SetActive( false );
        }
        else
        {
            collectReward.SetActive( true );

            var isStone = IsExistStoneReward( param._serverData, param._masterData );
            stoneIcon.SetActive( isStone );
            othersIcon.SetActive( ! isStone );
        }

        // Re-layout runs after the icons toggle so the line-up spaces only the visible ones.
        itemRoot.Reposition();
    }



    /// <summary>
    /// After the user has completed the quest, the three repeat completion items are checked;
    /// otherwise, including when there is no server data, the three once-only items are checked. It
    /// returns true as soon as any slot holds stoneItemCode.
    /// </summary>
    private bool IsExistStoneReward( QuestInfo info, QuestTableItem master )
    {
        var stoneItemCode = 9001;

        if( info != null && info.UserCompleted )
        {
            if( master.completeStackedItem1.code == stoneItemCode )
            {
                return true;
            }
            else if( master.completeStackedItem2.code == stoneItemCode )
            {
                return true;
            }
            else if( master.completeStackedItem3.code == stoneItemCode )
            {
                return true;
            }
        }
        else
        {
            if( master.onceCompleteStackedItem1.code == stoneItemCode )
            {
                return true;
            }
            else if( master.onceCompleteStackedItem2.code == stoneItemCode )
            {
                return true;
            }
            else if( master.onceCompleteStackedItem3.code == stoneItemCode )
            {
                return true;
            }
        }

        return false;
    }
}
