/*
 * Shows one member slot of a room row, either in the standard layout or, in fame mode, in a
 * guild-battle layout. SetMember fills whichever layout fame mode selects, and ResetMember blanks
 * both. The isEmpty flag records which of the two ran last, so OnChangeMemberInfo leaves empty
 * slots alone. In the guild-battle layout, the fame and potential roots take turns as the list
 * toggles them.
 */
using Solleren.Griffon.Network;
using Griffon.Models;
using UnityEngine;

public class UIVsRoomMember : GriffonBehaviour
{
    [SerializeField]
    GameObject StandardRoot;
    [SerializeField]
    UILabel nameLabel;
    [SerializeField]
    UILabel levelLabel;
    [SerializeField]
    UILabel potentialLabel;
    [SerializeField]
    UIJobIcon jobIcon;

    [SerializeField]
    GameObject GuildBattleRoot;
    [SerializeField]
    UILabel GBNameLabel;
    [SerializeField]
    UIJobIcon GBJobIcon;
    [SerializeField]
    GameObject GBFameRoot;
    [SerializeField]
    UILabel GBFamePointLabel;
    [SerializeField]
    GameObject GBPotentialRoot;
    [SerializeField]
    UILabel GBPotentialLabel;

    /// <summary>
    /// False after SetMember fills the slot; ResetMember sets it back to true.
    /// </summary>
    bool isEmpty = true;


    public void SetMember(bool isFameMode, RoomInfoModel.RoomMemberInfo info)
    {
        // A null member leaves the slot empty.
        if (info == null)
        {
            ResetMember(isFameMode);
        }
        else
        {
            SetMember(isFameMode, info.Name, info.Level, info.Potential, info.Fame, info.JobCode);
        }
    }

    public void SetMember(bool isFameMode, string name, int level, int potential, int fame, JOB job)
    {
        isEmpty = false;

        // Only the layout for the current mode stays active.
        UIUtility.SetActive(StandardRoot, !isFameMode);
        UIUtility.SetActive(GuildBattleRoot, isFameMode);

        // The level label is shared and is written in both modes.
        if (levelLabel != null)
        {
            levelLabel.text = string.Format(StringTableHelper.GetStringData(59, 31), level);
        }

        if (isFameMode == false)
        {
            nameLabel.text = name.ToString();
            if (potentialLabel != null)
            {
                potentialLabel.text = potential.ToString();
            }
            jobIcon.SetJob(job);
        }
        else
        {
            GBNameLabel.text = name.ToString();
            if (GBFamePointLabel != null)
            {
                GBFamePointLabel.text = fame.ToString();
            }
            if (GBPotentialLabel != null)
            {
                GBPotentialLabel.text = potential.ToString();
            }
            GBJobIcon.SetJob(job);
        }

        // Fame mode starts on fame; SwitchMemberInfo in the list then alternates it.
        SwitchFameOrPotential(isFameMode);
    }

    public void ResetMember(bool isFameMode)
    {
        isEmpty = true;

        UIUtility.SetActive(StandardRoot, !isFameMode);
        UIUtility.SetActive(GuildBattleRoot, isFameMode);

        if (levelLabel != null)
        {
            levelLabel.text = string.Empty;
        }

        // Both name labels get the placeholder, so either layout shows it.
        nameLabel.text = "--";
        GBNameLabel.text = "--";

        jobIcon.SetJob(null);
        GBJobIcon.SetJob(null);

        if (potentialLabel != null)
        {
            potentialLabel.text = string.Empty;
        }

        if (GBFamePointLabel != null)
        {
            GBFamePointLabel.text = string.Empty;
        }

        if (GBPotentialLabel != null)
        {
            GBPotentialLabel.text = string.Empty;
        }

        SwitchFameOrPotential(isFameMode);
    }

    public void OnChangeMemberInfo(bool isShowFame)
    {
        // Empty slots keep their current roots.
        if (isEmpty)
        {
            return;
        }

        SwitchFameOrPotential(isShowFame);
    }

    void SwitchFameOrPotential(bool isShowFame)
    {
        UIUtility.SetActive(GBPotentialRoot, !isShowFame);
        UIUtility.SetActive(GBFameRoot, isShowFame);
    }
}
