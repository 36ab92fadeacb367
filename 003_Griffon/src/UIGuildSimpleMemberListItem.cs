/*
 * One row of the guild member list: SetMember shows the row, stores the member id for selection
 * handlers, and shows the member's name with the row's position in the line-up.
 */
using UnityEngine;
using Griffon.Models;
using GriffonData;
using Griffon;
using UnitTable = Griffon.Common.UnitTableHelper;

public class UIGuildSimpleMemberListItem : UIListItemBase {

	#region Field

	[SerializeField]
	private UILabel indexLabel;

	[SerializeField]
	private UILabel nameLabel;

	[SerializeField]
	private BoxCollider boxCollider;

    #endregion

    #region Property

    public int MemberID { get; private set; }

	#endregion

	#region PublicMethod
	public void SetColliderEnable(bool enable)
	{
		this.boxCollider.enabled = enable;
	}

	public void SetMember(int member_id) {
		this.SetHide (false);
        this.MemberID = member_id;

		MemberInfoModel model = MemberInfoModel.Get(member_id);

		// 名前
		this.nameLabel.text = model.Name;
        // The number shown is the line-up position, not the member id.
        this.indexLabel.text = this.lineUpItem.m_listIndex.ToString();
	}
    #endregion
}
