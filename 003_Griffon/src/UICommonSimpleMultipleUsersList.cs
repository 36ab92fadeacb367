/// <summary>
/// The same multi-select user list, building its rows from the simple list-item resource.
/// </summary>
public class UICommonSimpleMultipleUsersList : UICommonMultipleUsersList
{
	protected override Game.NewResources.ResourceID GetListItemResourceID()
	{
		return Game.NewResources.ResourceID.CommonSimpleMultipleUsersListItem;
	}
}
