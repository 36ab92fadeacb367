/*
 * Fills one standby slot, which shows either a connecting animation, a player's details, or an
 * empty placeholder. The flag passed in switches between the standard root and the guild battle
 * root. The adjustment marker follows IsLimited, which checks the player against the limit rank of
 * PvPStandbyRound.Myself.
 */
using Solleren.Griffon.Network;
using Griffon.Models;
using Griffon.mission_protocol;
using UnityEngine;

public class UIBtlStandbyRoundMemberPart : GriffonBehaviour
{
    [SerializeField]
    private UILabel level;
    [SerializeField]
    private UILabel memberName;
    [SerializeField]
    private UIJobIcon JobIcon;
    [SerializeField]
    private UILabel battlePoint;
    [SerializeField]
    private UILabel famePoint;
    [SerializeField]
    private TweenAlpha ConnectingAnim;

    [SerializeField]
    private GameObject InfoRoot;
    [SerializeField]
    private GameObject ConnectingRoot;

    [SerializeField]
    private GameObject StandardRoot;
    [SerializeField]
    private GameObject GuildBattleRoot;

    [SerializeField]
    private GameObject adjustmentRoot; //《補正外》

    public void MemberConnectingStart()
    {
        // Hides the info and restarts the connecting tween from the beginning.
        InfoRoot.SetActive(false);
        ConnectingRoot.SetActive(true);
        ConnectingAnim.Reset();
    }

    public void SetMember(bool isFameMode, playerinformation info)
    {
        uint battlePointVal = info.GetBattlePoint();
        uint levelVal = info.GetBattleLevel();

        // Turns the tween's object off, so the connecting animation stops once real member data
        // arrives.
        ConnectingAnim.gameObject.SetActive(false);
        InfoRoot.SetActive(true);
        this.level.text = levelVal.ToString();
        memberName.text = info.personaldata.name;

        // Exactly one of the two roots is active, chosen by the flag; OnChangeMemberInfo later
        // toggles the same pair.
        UIUtility.SetActive(StandardRoot, !isFameMode);
        UIUtility.SetActive(GuildBattleRoot, isFameMode);

        // 戦闘力
        this.battlePoint.text = battlePointVal.ToString();
        famePoint.text = info.personaldata.fame.ToString();
        JobIcon.SetJob((JOB)info.avatar.avatar[3]);

        //《補正外》
        adjustmentRoot.SetActive(IsLimited(ref info)); 
    }


    public void SetEmpty()
    {
        ConnectingRoot.SetActive(false);
        InfoRoot.SetActive(true);

        // An empty slot always uses the standard layout and shows "---" as its name.
        UIUtility.SetActive(StandardRoot, true);
        UIUtility.SetActive(GuildBattleRoot, false);

        level.text = string.Empty;
        memberName.text = "---";

        JobIcon.SetJob(null);
        //《補正外》
        adjustmentRoot.SetActive(false);
    }


    /// <summary>
    /// カウントを獲得している選手か
    /// </summary>
    /// <param name="pi">参加者の情報。</param>
    /// <returns>リミット対象内なら true</returns>
    private bool IsLimited(ref playerinformation pi)
    {
        // The limit rank comes from the current player's own round, not from the player being
        // checked.
        PvPStandbyRound round = PvPStandbyRound.Myself;
        uint limitRank = round.ParameterLimitRank;
        return UIBtlStandbyRound.IsLimited(pi, limitRank);
    }


    /// <summary>
    /// フィールドが更新された際に呼ばれる
    /// </summary>
    /// <param name="isFameShow">ギルド戦かどうか</param>
    public void OnChangeMemberInfo(bool isFameShow)
    {
        UIUtility.SetActive(StandardRoot, !isFameShow);
        UIUtility.SetActive(GuildBattleRoot, isFameShow);
    }
}
