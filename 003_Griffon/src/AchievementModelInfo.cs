/*
 * Wraps one achievement table row together with the player's progress and flags. At construction
 * it looks up the row's reward in the loaded database and, for any reward type other than
 * EQUIPMENT, copies the stacked item's icon and name. The state queries and GetSortPoint work only
 * from Accomplished and Rewarded. After construction, ChangeRewarded is the only public way to
 * change that state.
 */
using UnityEngine;
using System;
using GriffonData;

public class AchievementModelInfo
{
    public AchievementModelInfo(AchievementTableData data, int nowAchieveCount, bool rewarded, bool accomplished, int alignmentSequence )
    {
        Data = data;
        Progress = nowAchieveCount;
        Rewarded = rewarded;
        Accomplished = accomplished;
        AlignmentSequence = alignmentSequence;
        GriffonDatabase databaseData = DatabaseAsset.GetInstance().Database;
        if ( databaseData != null )
        {
            // Find returns null when no reward row has this rewardId. The error is only logged and
            // construction continues, and SetupItemData then returns early, leaving the icon and
            // ItemName null.
            RewardData = databaseData.RewardTable.Find( obj => obj.id == data.rewardId );
            if ( RewardData == null )
                Logger.Error( "AchievementModelInfo : RewardItem is null : id "
                              + data.id + " : itemid "
                              + data.rewardId );
            else if ( RewardData.itemType != Solleren.Griffon.Network.ITEM_TYPE.STACKED )
                Logger.Error( "AchievementModelInfo : Only support StadkedItem : id "
                              + data.id + " : itemid "
                              + data.rewardId );
        }
        // SetupItemData reads RewardData, so it has to run after the lookup above.
        SetupItemData();
    }

    public AchievementTableData Data { get; private set; }
    public int Progress { get; private set; }
    public bool Rewarded { get; private set; }
    public bool Accomplished { get; private set; }
    public RewardTableData RewardData { get; private set; }
    public ItemIconData StackedItemIconData { get; private set; }
    public string ItemName { get; private set; }
    public int AlignmentSequence { get; private set; }

    public bool InProgress()
    {
        return !( Accomplished );
    }
    public bool CanComplete()
    {
        return Accomplished && !( Rewarded );
    }
    public bool IsCompleted()
    {
        return Rewarded;
    }

    void SetupItemData()
    {
        if ( RewardData == null )
            return;
        if ( RewardData.itemType == Solleren.Griffon.Network.ITEM_TYPE.EQUIPMENT )
            return;
        GriffonDatabase databaseData = DatabaseAsset.GetInstance().Database;
        if ( databaseData == null )
            return;
        StackItem item = databaseData.StackedItemTable[ RewardData.itemCode ];
        StackedItemIconData = item.Icon;
        ItemName = item.name;
    }

    public void ChangeRewarded()
    {
        Rewarded = true;
    }

    /// <summary>
    /// 完了後のソート用。小さいほど優先される。
    /// </summary>
    public int GetSortPoint()
    {
        // Example: Accomplished true and Rewarded false gives 0. Accomplished false gives 1
        // whatever Rewarded is. Both true gives 2.
        if ( CanComplete() )
        {
            return 0;
        }
        else if ( InProgress() )
        {
            return 1;
        }
        else
        {
            return 2;
        }
    }
}
