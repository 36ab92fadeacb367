/*
 * Shows one ranking row that is filled from either a user entry or a guild entry. Each SetInfo
 * overload stores the ID of its kind and clears the other. It writes the name and points, then
 * shows either the formatted rank or the out-of-rank text. For the player's own entry with a valid
 * comparison, it also shows an up or down arrow and the size of the change. The own row is also
 * marked. On selection, the row opens the user detail window or the other guild's info window,
 * depending on which ID has a value.
 */
using UnityEngine;

using Griffon.Models;

/// <summary>
/// ランキングの表示データ
/// </summary>
public class UIRankingListItem : UIListItemBase
{
	[SerializeField]
	private	UILabel	rankingLabel	= null;
	[SerializeField]
	private	UILabel	rankingDiffLabel	= null;
	[SerializeField]
	private	UILabel	nameLabel		= null;
	[SerializeField]
	private	UILabel	pointLabel		= null;
	[SerializeField]
	private	UISprite	rankingUpSprite = null;
	[SerializeField]
	private	UISprite	rankingDownSprite = null;
	[SerializeField]
	private	GameObject	targetObject	= null;
	
	/// <summary>
	/// 表示データを設定
	/// </summary>
	public void SetInfo(UserRankingModelInfo info)
	{
		UserID = info.UserId;
		// Clearing the guild ID keeps a reused row from opening guild info after it has been set
		// to a user.
		GuildID = null;
		Name = info.Name;
		nameLabel.text = info.Name;
		pointLabel.text = info.Point.ToString();
		
		if(info.IsValidRanking())
		{
			rankingLabel.text = string.Format(StringTableHelper.GetStringData(71, 18/*★{0}*/), info.Ranking);
			
			if(info.IsSelf && info.IsValidComparison())
			{
				// A smaller rank number is better, so a previous rank of 5 and a current rank of 3
				// gives diff 2, which shows the up arrow and "2". A diff of 0 shows neither arrow
				// and leaves the label empty.
				int diff = info.Comparison - info.Ranking;
				rankingUpSprite.gameObject.SetActive(0 < diff);
				rankingDownSprite.gameObject.SetActive(diff < 0);
				rankingDiffLabel.text = (diff != 0) ? Mathf.Abs(diff).ToString() : string.Empty;
			}
			else
			{
				rankingUpSprite   .gameObject.SetActive(false);
				rankingDownSprite .gameObject.SetActive(false);
				rankingDiffLabel.text = string.Empty;
			}
		}
		else
		{
			rankingLabel.text = StringTableHelper.GetStringData(65, 14/*ランク外*/);
			rankingUpSprite   .gameObject.SetActive(false);
			rankingDownSprite .gameObject.SetActive(false);
			rankingDiffLabel.text = string.Empty;
		}
		
		// targetObject marks the row that belongs to the player.
		if(info.IsSelf)
		{
			targetObject.SetActive(true);
		}
		else
		{
			targetObject.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// 表示データを設定(ギルド)
	/// </summary>
	public void SetInfo(GuildRankingModelInfo info)
	{
		GuildID = info.GuildId;
		// Cleared so that OnSelectRanking opens only the guild window for this row.
		UserID = null;
		Name = info.Name;
		nameLabel.text = info.Name;
		pointLabel.text = info.Point.ToString();
		
		if(info.IsValidRanking())
		{
			rankingLabel.text = string.Format(StringTableHelper.GetStringData(71, 18/*★{0}*/), info.Ranking);
			
			if(info.IsSelf && info.IsValidComparison())
			{
				int diff = info.Comparison - info.Ranking;
				rankingUpSprite.gameObject.SetActive(0 < diff);
				rankingDownSprite.gameObject.SetActive(diff < 0);
				rankingDiffLabel.text = (diff != 0) ? Mathf.Abs(diff).ToString() : string.Empty;
			}
			else
			{
				rankingUpSprite   .gameObject.SetActive(false);
				rankingDownSprite .gameObject.SetActive(false);
				rankingDiffLabel.text = string.Empty;
			}
		}
		else
		{
			rankingLabel.text = StringTableHelper.GetStringData(65, 14/*ランク外*/);
			rankingUpSprite   .gameObject.SetActive(false);
			rankingDownSprite .gameObject.SetActive(false);
			rankingDiffLabel.text = string.Empty;
		}
		
		if(info.IsSelf)
		{
			targetObject.SetActive(true);
		}
		else
		{
			targetObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// After either SetInfo, exactly one of UserID and GuildID holds a value. Before any SetInfo
	/// both are null, and selecting the row does nothing.
	/// </summary>
	public int? UserID { get; private set; }
	public int? GuildID { get; private set; }
	public string Name { get; private set; }
	
	/// <summary>
	/// ランキング選択
	/// </summary>
	private void OnSelectRanking(GameObject gameobject)
	{
		if (UserID.HasValue)
		{
			WindowManager.PerformedToCreateAndWindow<UIOneUserDetail>(wnd =>
			{
				wnd.Request(UserID.Value, Name);
			}, Window.WindowIndex.OneUserDetail);
		}
		
		if (GuildID.HasValue)
		{
			WindowManager.PerformedToCreateAndWindow<UIGuildInfoOfOther>(wnd =>
			{
				// Only the guild ID is passed; the second argument is null.
				wnd.Request(GuildID.Value, null);
			}, Window.WindowIndex.GuildInfoOfOther);
		}
	}
}
