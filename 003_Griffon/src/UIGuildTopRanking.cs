/*
 * Guild top panel that shows one member ranking at a time, chosen by page buttons or rotated by a
 * timer. Changes go through the fade: RequestRankingDisplayChange asks pageFade to change, and
 * once it fades out, ChangeRankingDisplay fills the rows, highlights the button and records the
 * shown type. Every frame the timer may request a switch. After OnEnable the current type is
 * redrawn once without a fade.
 */
using UnityEngine;
using Griffon.Models;
using System.Linq;

public class UIGuildTopRanking : GriffonBehaviour 
{
    [SerializeField]
    private UIGuildTopRankingUser[] rankingUsers;
    [SerializeField]
    private GameButton[] pageBtns;

    [SerializeField]
    private UILabel titleLabel;
    [SerializeField]
    private UIAnimationFade pageFade;

    [SerializeField]
    private float timeDisplayChange = 10.0f;
    /// <summary>
    /// Seconds since the last change request; reset on every request and on every timer expiry.
    /// </summary>
    private float displayTime;
    
    private GuildInRankingType rankingType = GuildInRankingType.TotalPower;
	/// <summary>
	/// Set by OnEnable so the next Update redraws the current ranking.
	/// </summary>
	private bool updateRequest;

    #region Initialize

    void Start () 
    {
        foreach (var user in rankingUsers)
        {
            user.Hide(true);
        }

        this.RequestRankingDisplayChange(this.rankingType);
    }

    void Update()
    {
        this.UpdateRankingDisplay();
    }
    #endregion

    private void OnDestroy()
    {
    }

	void OnEnable()
	{
		this.updateRequest = true;
	}
    #region ResponseMethod
    private void UpdateRankingDisplay()
    {
        displayTime += Time.deltaTime;
        // With the default 10 seconds, TotalPower switches to Campaign after 10 s only while
        // FindCurrentGuildQuestArea returns an area, and Campaign always switches back. The weekly
        // and total-contribution pages never rotate, since next_type stays the same for them.
        if (this.timeDisplayChange <= displayTime)
        {
            var next_type = this.rankingType;
            this.displayTime = 0;
            switch (rankingType)
            {
                case GuildInRankingType.TotalPower:
                    if ( QuestAreaLocationTableHelper.FindCurrentGuildQuestArea() != null )
                    {
                        next_type = GuildInRankingType.Campaign;
                    }
                    break;
                    
                case GuildInRankingType.Campaign:
                    next_type = GuildInRankingType.TotalPower;
                    break;
            }

            if (next_type != rankingType)
            {
                this.RequestRankingDisplayChange(next_type);
            }
        }

		if (this.updateRequest) {
			this.ChangeRankingDisplay (this.rankingType);
			this.updateRequest = false;
		}
    }

    private void RequestRankingDisplayChange(GuildInRankingType request_type)
    {
        this.displayTime = 0;

        // If RequestChange returns false, no callback is set and rankingType stays as it was.
        if (this.pageFade.RequestChange())
        {
            this.pageFade.OnFadeOutFinished = (obj) =>{
                this.ChangeRankingDisplay(request_type);
            };
        }

    }

    private void ChangeRankingDisplay(GuildInRankingType request_type)
    {
		GuildMemberModel model = UserInfoModel.GetGuildMemberInfo();
		if (model == null)
		{
			return;
		}

        MemberInfoModel[] model_array = model.GetRankingMemberList(request_type).ToArray();

        // With no members, every row is hidden and the panel title reads "Loading".
        int model_count = model_array.Length;
        // タイトル表示を切り替える
        this.titleLabel.text = (model_count == 0)? "Loading": model.GetRankingName(request_type);

        int index = 0;	
        foreach (var user in rankingUsers)
        {
            if (index < model_count)
            {
                user.Hide(false);
                user.SetUser(model_array[index]);
            }
            else
            {
                user.Hide(true);
            }
            index++;
        }

        // ボタンを切り替える
        int idx = 0;
        // Button i is highlighted when i equals the type's int value, so pageBtns must be ordered
        // by GuildInRankingType value.
        int request_idx = (int)request_type;
        foreach (var btn in pageBtns)
        {
            btn.SetButtonSelect(request_idx == idx++);
        }

		// The type is recorded only here, so until the fade-out ends the timer still works from
		// the old type.
		this.rankingType = request_type;
	}
    #endregion
    
    #region Callback
    private void OnRankingPage1(GameObject gameobject)
    {
        RequestRankingDisplayChange(GuildInRankingType.WeeklyContribution);
    }

    private void OnRankingPage2(GameObject gameobject)
    {
        RequestRankingDisplayChange(GuildInRankingType.WeeklyExperience);
    }

    private void OnRankingPage3(GameObject gameobject)
    {
        RequestRankingDisplayChange(GuildInRankingType.TotalContribution);
    }

    private void OnRankingPage4(GameObject gameobject)
    {
        RequestRankingDisplayChange(GuildInRankingType.TotalPower);
    }

    private void OnRankingPage5(GameObject gameobject)
    {
        RequestRankingDisplayChange(GuildInRankingType.Campaign);
    }

    
    #endregion
}
