/*
 * Fills a team's names, member slots and handicap label. Players go to the slot given by their
 * slotno, and only the first player per slot counts. Slots left without a player show the
 * connecting animation when the slot detail marks them occupied, and are cleared otherwise.
 */
using UnityEngine;
using Griffon.mission_protocol;
using Griffon;

public class UIBtlStandbyRoundTeam : GriffonBehaviour
{
    [SerializeField]
    private UILabel backboneName;
    [SerializeField]
    private UILabel guildName;
    [SerializeField]
    private UIBtlStandbyRoundMember[] members;

    [SerializeField]
    private GameObject              handicapRoot;
    [SerializeField]
    private UILabel                 handicapNumber;

    private bool isDisplayHandicap = false;

    public void SetTeam(bool isRateMode,string _backboneName, string _guildName, playerinformation[] infos,roomslotdetail_struct[] slotdetail,int handicap)
    {
        backboneName.text = _backboneName;
        guildName.text = _guildName;

        // Indexed by slot number, so each slotno must be below members.Length, and slotdetail
        // needs at least that many entries.
        bool[] roomDetailChecked = new bool[members.Length];

        foreach (playerinformation info in infos)
        {
            if (roomDetailChecked[info.slotno] == false)
            {
                roomDetailChecked[info.slotno] = true;
                members[info.slotno].SetMember(isRateMode, info);
            }
        }
        for (int i = 0; i < members.Length; i++)
        {
            if (!roomDetailChecked[i])
            {
                if (slotdetail[i].status == (uint)MISSIONROOM_SLOT.OCCUPIED)
                {
                    members[i].MemberConnectingStart();
                }
                else
                {
                    members[i].Clear();
                }
            }
        }

        // Stored so OnOpen can restore the label's visibility; a handicap of 0 or less hides it.
        isDisplayHandicap = handicap > 0;

        handicapNumber.text = string.Format(StringTableHelper.GetStringData(104u, 10u), handicap);
        handicapRoot.SetActive(isDisplayHandicap);
    }

    /// <summary>
    /// フィールドが更新された際に呼ばれる
    /// </summary>
    /// <param name="isFameShow">ギルド戦かどうか</param>
    public void OnChangeMemberInfo(bool isFameShow)
    {
        // Empty members ignore this call, see UIBtlStandbyRoundMember.
        foreach (UIBtlStandbyRoundMember member in members)
        {
            member.OnChangeMemberInfo(isFameShow);
        }
    }

    private void OnOpen()
    {
        handicapRoot.SetActive(isDisplayHandicap);
    }
}
