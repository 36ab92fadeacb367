/*
 * Friend list screen built on UIFriendMemberListBase. It supplies the friend list model and item
 * type, and shows the pending friend request count on open. Each menu button leads either to a
 * UIFriendMenu screen or to the player's own detail window.
 */
using UnityEngine;

public class UIFriendMemberList : UIFriendMemberListBase {

	[SerializeField]
	private UITextFrame requestCountText;

	public override void Open() {
		base.Open();

		// Users may be null before any request list has loaded; the count then stays 0 and the
		// badge is hidden.
		int count = 0;
		if(Griffon.Models.FriendRequestListModel.Get().Users != null) {
			count = Griffon.Models.FriendRequestListModel.Get().Users.Count;
		}
		requestCountText.Hide( count == 0);
		requestCountText.Text = count.ToString();
	}

	protected override Griffon.Models.MemberInfoListModel GetListModel() {
		return Griffon.Models.FriendListModel.Get();
	}
	
	protected override UIFriendMemberListItem.ItemType GetListItemType() {
		return UIFriendMemberListItem.ItemType.MemberList;
	}

	protected override void UpdateRequest() {
		// Nothing is done here; the list redraws through the base class's OnChange subscription,
		// not through this callback.
		Griffon.Models.FriendListModel.Get().Request( ( obj ) => {
			//何もしない
		} );
	}

	#region Callback

	/// <summary>
	/// リクエストリストボタンを押すと、フレンドリクエストリストが表示されます。
	/// </summary>
	/// <param name="gameobject">ボタンに設定されたGameObject</param>
	private void OnRequestListOpen( GameObject gameobject ) {
		// Each navigation handler fetches the menu through UIFriendMenu.Get and switches it to one
		// display type in the callback; only the type differs between them.
		UIFriendMenu.Get( (obj) => {
			obj.OpenByType( UIFriendMenu.FriendDisplayType.RequestList );
		});
	}

	/// <summary>
	/// 申請中リストボタンを押すと、申請中リストが表示されます。
	/// </summary>
	/// <param name="gameobject">ボタンに設定されたGameObject</param>
	private void OnPendingListOpen( GameObject gameobject ) {
		UIFriendMenu.Get( ( obj ) => {
			obj.OpenByType( UIFriendMenu.FriendDisplayType.PendingList );
		} );
	}

	/// <summary>
	/// 検索ボタンを押すと、検索画面が表示されます。
	/// </summary>
	/// <param name="gameobject">ボタンに設定されたGameObject</param>
	private void OnSearchListOpen( GameObject gameobject ) {
		UIFriendMenu.Get( ( obj ) => {
			obj.OpenByType( UIFriendMenu.FriendDisplayType.FriendSearch );
		} );
	}

	/// <summary>
	/// クエストに同行してくれた人々ボタンを押すと、過去に同行してくれた人が表示されます。
	/// </summary>
	/// <param name="gameobject">ボタンに設定されたGameObject</param>
	private void OnQuestUserHistoryOpen( GameObject gameobject ) {
		UIFriendMenu.Get( ( obj ) => {
			obj.OpenByType( UIFriendMenu.FriendDisplayType.QuestUserHistory );
		} );
	}

	/// <summary>
	/// コメント編集ボタンを押すと、フレンドコメント編集画面が表示されます。
	/// </summary>
	/// <param name="gameobject">ボタンに設定されたGameObject</param>
	private void OnCommentEdit( GameObject gameobject ) {
		UIFriendMenu.Get( ( obj ) => {
			obj.OpenByType( UIFriendMenu.FriendDisplayType.CommentEdit );
		} );
	}

	private void OnSupportHistory( GameObject gameobject ) {
		UIFriendMenu.Get( ( obj ) => {
			obj.OpenByType( UIFriendMenu.FriendDisplayType.SupportHistory );
		} );
	}

	private void OnDetailFromSelf( GameObject gameobject ) {
		
		// Opens the detail window for the player's own Id and Name, the same window a selected
		// list item opens for another user.
		WindowManager.PerformedToCreateAndWindow<UIOneUserDetail>( ( wnd ) => {
			wnd.Request( Griffon.Models.UserInfoModel.Get().Id, Griffon.Models.UserInfoModel.Get().Name );
		}, Window.WindowIndex.OneUserDetail );
	}

	#endregion
}
