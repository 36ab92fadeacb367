/*
 * Forwards calls for one standby slot to the member part found among its children, and tracks
 * whether a player is assigned so field updates skip empty slots.
 */
using Solleren.Griffon.Network;
using Griffon.mission_protocol;
using Griffon.Models;
using UnityEngine;

public class UIBtlStandbyRoundMember : UISwapPart
{
    private UIBtlStandbyRoundMemberPart member;
    /// <summary>
    /// Starts true and becomes true again after Clear; only SetMember sets it to false.
    /// </summary>
    private bool isEmpty = true;
    protected override void Awake()
    {
        base.Awake();
        member = gameObject.GetComponentInChildren<UIBtlStandbyRoundMemberPart>();
    }

    /// <summary>
    /// 残り1人だけの場合に切り替える先にのみ呼ばれる
    /// </summary>
    public void MemberConnectingStart()
    {
        member.MemberConnectingStart();
    }

    public void SetMember(bool isRateMode, playerinformation info)
    {
        member.SetMember(isRateMode, info);
        isEmpty = false;
    }

    public void Clear()
    {
        member.SetEmpty();
        isEmpty = true;
    }

    public void OnChangeMemberInfo(bool isFameShow)
    {
        if (isEmpty)
        {
            return;
        }
        member.OnChangeMemberInfo(isFameShow);
    }
}
