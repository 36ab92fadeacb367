/*
 * List row for one member. SetUser copies the ID, name and leader character ID into SelectInfo,
 * then fills the name, level, power, play state, leader character and mercenary labels plus the
 * face. The detail handlers use SelectInfo to open a user detail window, and the cancel handler
 * passes the row to OnCancel.
 */
using Griffon.Models;
using System;
using UnityEngine;
using Solleren.Griffon.Network;

public class UIListUserInfo : UIListItemBase
{
	[SerializeField]
	private UILabel mainNameLabel;

	[SerializeField]
	private UILabel aveLevelLabel;

	[SerializeField]
	private UILabel levelLabel;

	[SerializeField]
	private UILabel powerLabel;

	[SerializeField]
	private UILabel potentialLabel;

	[SerializeField]
	private UILabel logLabel;

	[SerializeField]
	private UILabel mercenaryLabel;

	[SerializeField]
	private UILabel jobLabel;

	[SerializeField]
	private UIJobIcon jobIcon;

	[SerializeField]
	private UIMemberFace memberFace;

	public Action<UIListItemBase> OnCancel;

	public SelectUserInfo SelectInfo { get; private set; }

	/// <summary>
	/// SelectInfo starts as an empty instance so it is non-null before SetUser runs; OnDestroy sets
	/// it to null, which makes the detail handlers return early.
	/// </summary>
	public UIListUserInfo() : base()
	{
		SelectInfo = new SelectUserInfo();
	}

	protected override void OnDestroy()
	{
		SelectInfo = null;
		
		base.OnDestroy();
		
		OnCancel = null;
	}

	public override void ReOpen()
	{
		Open();
	}

	public void SetUser( MemberInfoModel user_model )
	{
        // A fresh instance replaces the previous one rather than changing it, so anyone holding
        // the old SelectInfo keeps its values.
        SelectInfo = new SelectUserInfo();
		SelectInfo.UserID = user_model.Id;
		SelectInfo.UserName = user_model.Name;
        SelectInfo.LeaderCharacterId = user_model.LeaderCharacterId;
		
        SetInfo( user_model.Name, user_model.AverageLevel, user_model.TotalPower );
		// The play state text depends on both the state and the last access time, as formatted by
		// MemberInfoModel.
		SetState( user_model.PlayState, user_model.LastAccessedAt );
        SetCharacter(user_model.LeaderCharacterJob, user_model.LeaderCharacterLevel, user_model.LeaderCharacterPotential);
		SetMercenary( user_model.MercenaryCount );

		if( this.memberFace != null )
		{
			this.memberFace.SetFace( user_model );
		}
	}

	private void SetMercenary( int? count )
	{
		if( this.mercenaryLabel != null )
		{
			// A null count clears the label instead of formatting it.
			if( count.HasValue == true )
			{
				this.mercenaryLabel.text = string.Format( StringTableHelper.GetStringData( 79, 25 ), count.Value );
			}
			else
			{
				this.mercenaryLabel.text = string.Empty;
			}
		}
	}

	private void SetInfo( string name, int level, int total_power )
	{
		if( this.mainNameLabel != null )
		{
			this.mainNameLabel.text = name;
		}

		if( this.powerLabel != null )
		{
			this.powerLabel.text = total_power.ToString();
		}

		if( this.aveLevelLabel != null )
		{
			// An average level of 0 is shown as "-".
			if( level != 0 )
			{
				this.aveLevelLabel.text = level.ToString();
			}
			else
			{
				this.aveLevelLabel.text = "-";
			}
		}
	}

	private void SetState( PLAY_STATE state, DateTime lastAccessedAt )
	{
		if( this.logLabel != null )
		{
			this.logLabel.text = MemberInfoModel.GetPlayStateText( state, lastAccessedAt );
		}
	}
	
	private void SetCharacter( JOB? job, int? level, int? potential )
	{
		// Each missing value shows "-"; the job icon receives the nullable job as it is.
		if( this.levelLabel != null )
		{
			if( level.HasValue == true )
			{
				this.levelLabel.text = level.Value.ToString();
			}
			else
			{
				this.levelLabel.text = "-";
			}
		}
		
		if( this.jobLabel != null )
		{
			if( job.HasValue == true )
			{
				this.jobLabel.text = MemberInfoModel.GetJobName( job.Value );
			}
			else
			{
				this.jobLabel.text = "-";
			}
		}
		
		if( this.jobIcon != null )
		{
			this.jobIcon.SetJob( job );
		}

		if( this.potentialLabel != null )
		{
			if( potential.HasValue == true )
			{
				this.potentialLabel.text = potential.Value.ToString();
			}
			else
			{
				this.potentialLabel.text = "-";
			}
		}
	}

	private void OnUserDetail( GameObject gameobject )
	{
        if (SelectInfo == null)
        {
            return;
        }

        // The callback reads SelectInfo when the window is ready, not at the moment of the click.
        WindowManager.PerformedToCreateAndWindow<UIOneUserDetail>((wnd) =>
        {
            wnd.Request(SelectInfo.UserID, SelectInfo.UserName);
        }, Window.WindowIndex.OneUserDetail);
    }

    private void OnSimpleUserDetail(GameObject gameobject)
    {
        if (SelectInfo == null)
        {
            return;
        }

        // Sends the same request as OnUserDetail; only the window index differs.
        WindowManager.PerformedToCreateAndWindow<UIOneUserDetail>((wnd) =>
        {
            wnd.Request(SelectInfo.UserID, SelectInfo.UserName);
        }, Window.WindowIndex.SimpleOneUserDetail);
    }

    private void OnCancelItem( GameObject gameobject )
	{
		if (this.OnCancel != null)
		{
			OnCancel( this );
		}
	}
}
