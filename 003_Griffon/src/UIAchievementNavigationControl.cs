 /// <summary>
 /// Shows the marker on an achievement list item when a request has the same event ID and the same
 /// achievement ID as the item. The first show check looks up the UIAchievementListItem and keeps
 /// it.
 /// </summary>
 public class UIAchievementNavigationControl : UINavigationControl
 {
 	private UIAchievementListItem achievementListItem;
 
 	protected override bool IsShowThisRequest(UINavigationRequest request)
 	{
 		if (!base.IsShowThisRequest(request))
 		{
 			return false;
 		}
 		if (achievementListItem == null)
 		{
 			achievementListItem = base.gameObject.GetComponent<UIAchievementListItem>();
 		}
 		return GetAchievementID() == request.GetAchievementID();
 	}
 
 	protected override bool IsHideThisRequest(UINavigationRequest request)
 	{
 		if (!base.IsShowThisRequest(request))
 		{
 			return false;
 		}
 		return GetAchievementID() == request.GetAchievementID();
 	}
 
 	/// <summary>
 	/// Returns 0 when the list item, its info or its Data is missing, so such an item matches a
 	/// request with ID 0.
 	/// </summary>
 	private int GetAchievementID()
 	{
 		if (achievementListItem == null || achievementListItem.info == null || achievementListItem.info.Data == null)
 		{
 			return 0;
 		}
 		return achievementListItem.info.Data.id;
 	}
 }
