/*
 * Draws one row of the guild member list, filled by SetMember from a MemberInfoModel for a given
 * ranking type. The row's rank is taken from its position in the line-up, not from the member
 * data. Ranks below 6 are drawn as sprites and higher ranks as text. The Campaign type swaps the
 * normal value display for the campaign point display, and UserID and UserName are kept so the
 * list can act on the selected row.
 */
using UnityEngine;
using Griffon.Models;

/// <summary>
/// ãêâÔÉÅÉìÉoÅ[ÉäÉXÉgÇÃÉÅÉìÉoÅ[ï\é¶Ç…égópÇ∑ÇÈÉNÉâÉX
/// </summary>
public class UIGuildMemberListItem : UIListItemBase
{
    /// <summary>
    /// ã@é‚ëÀÉâÉxÉãÅB
    /// </summary>
    [SerializeField]
    private UILabel rankLabel;

    /// <summary>
    /// ÉâÉxÉãÅB
    /// </summary>
    [SerializeField]
    private UILabel nameLabel;

    /// <summary>
    /// ñKè≠ÉâÉxÉãÅB
    /// </summary>
    [SerializeField]
    private UILabel postLabel;

    /// <summary>
    /// ãêâÔÉ|ÉCÉìÉgÉâÉxÉãÅB
    /// </summary>
    [SerializeField]
    private UILabel contributionValuesLabel;

    /// <summary>
    /// ëSëÃÉpÉèÅ[ÉâÉxÉãÅB
    /// </summary>
    [SerializeField]
    private UILabel totalPowerLabel;

    /// <summary>
    /// ç≈å„ÉçÉOÉCÉìéûä‘ÉâÉxÉãÅB
    /// </summary>
    [SerializeField]
    private UILabel stateLabel;

    /// <summary>
    /// ÉLÉÉÉìÉyÅ[ÉìDÉäÉxÉãÅ[ã≠âªé“
    /// </summary>
    [SerializeField]
    private UILabel campaignPointLabel;

    /// <summary>
    /// ï\é¶éÌï ê∫ÉâÉxÉãÅB
    /// </summary>
    [SerializeField]
    private UILabel potentialLabel;

    /// <summary>
    /// ë∫à íçèÅiTOP5) ÉXÉvÉâÉCÉgÅB
    /// </summary>
    [SerializeField]
    private UISprite rankSprite;

    /// <summary>
    /// METæ ÉIÉuÉWÉFÉNÉgÅB
    /// </summary>
    [SerializeField]
    private UIMemberFace memberFace;

    /// <summary>
    /// ëEã∆ÉAÉCÉRÉìÅB
    /// </summary>
    [SerializeField]
    private UIJobIcon jobIcon;

    [SerializeField]
    private GameObject normalDisplayObject;

    [SerializeField]
    private GameObject campaignDisplayObject;


    public override void ReOpen()
    {
        // Reopening just runs Open again.
        Open();
    }

    /// <summary>
    /// Set only by SetMember, and read by the member list when the row is selected.
    /// </summary>
    public int UserID
    {
        get;
        private set;
    }

    public string UserName
    {
        get;
        private set;
    }
    /// <summary>
    /// ÉÅÉìÉoÅ[èÓïÒê›íË
    /// </summary>
    /// <param name="model">ÉÅÉìÉoÅ[ÉåÉÇÉfÉã</param>
    public void SetMember(MemberInfoModel model, GuildInRankingType ranking_type)
    {
        // The rank is lineUpItem.m_listIndex, the row's slot in the line-up, so it matches the
        // ranking only when rows are filled in ranking order.
        SetRank(lineUpItem.m_listIndex);
        memberFace.SetFace(model);
        UserID = model.Id;
        UserName = model.Name;
        nameLabel.text = model.Name;
        postLabel.text = GuildInfoModel.GetPostName(model.GuildPost);
        stateLabel.text = model.GetStateText();
        // A member without a leader potential gets an empty label rather than a number.
        potentialLabel.text = model.LeaderCharacterPotential.HasValue ? model.LeaderCharacterPotential.Value.ToString() : string.Empty;
        jobIcon.SetJob(model.LeaderCharacterJob);
        bool isCampaign = ranking_type == GuildInRankingType.Campaign;

        // In Campaign mode only the campaign point is written, and only if that label is assigned.
        // The power and contribution labels keep their previous text and are hidden below.
        if (isCampaign)
        {
            if (campaignPointLabel != null)
                campaignPointLabel.text = model.CampaignPoint.ToString();
        }
        else
        {
            totalPowerLabel.text = model.TotalPower.ToString();
            contributionValuesLabel.text = model.ContributionValues.ToString();
        }

        // Both display groups are optional, and whichever one is assigned is shown or hidden to
        // match isCampaign.
        if (normalDisplayObject != null)
        {
            normalDisplayObject.SetActive(!isCampaign);
        }

        if (campaignDisplayObject != null)
        {
            campaignDisplayObject.SetActive(isCampaign);
        }
    }

    public void SetMember(MemberInfoModel model)
    {
        // Without a ranking type the row is drawn in the normal, non-campaign layout.
        SetMember(model, GuildInRankingType.TotalContribution);
    }

    /// <summary>
    /// ï\é¶èáà ÅiãÔèÃÅjê›íË
    /// </summary>
    /// <param name="rank"></param>
    public void SetRank(int rank)
    {

        // Ranks 0 to 5 index the sprite name table: 0 gives an empty sprite name and 3 gives
        // "3rd". The text label is cleared so only the sprite shows.
        if (rank < 6)
        {
            string[] rankSpriteName = { "", "1st", "2nd", "3rd", "4th", "5th" };
            rankSprite.enabled = true;
            rankSprite.spriteName = rankSpriteName[rank];
            // MakePixelPerfect resizes the sprite to match the newly chosen image.
            rankSprite.MakePixelPerfect();
            rankLabel.text = string.Empty;
        }
        else
        {
            rankSprite.enabled = false;
            // From rank 6 up the sprite is hidden and the number is shown as text; for example,
            // rank 7 shows "7".
            rankLabel.text = rank.ToString();
        }

    }
}
