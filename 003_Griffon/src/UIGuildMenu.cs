/*
 * Hosts the guild menu, which is one window that shows a single guild screen at a time next to a
 * shared sign panel with the guild name, head count and alliance image. OpenByType is the only
 * path for switching screens. It gets each sub-window through WindowGenerator using its cached
 * field and resource ID, closes every other screen once the target is ready, and records the
 * previous and current screen. Open and Close wrap the whole menu in guild enter and exit events.
 * OnEnable and OnDisable tie the sign panel to change notifications from the user's guild info
 * model.
 */
using System;
using Game.NewResources;
using UnityEngine;

using Griffon.Models;


/// <summary>
/// ギルドメニュー
/// ギルドのトップメニュー
/// </summary>
public class UIGuildMenu : WindowBase
{
	#region Enums

	/// <summary>
	/// ギルドで開くウィンドウの種類
	/// 表示順などもこの定義順になる
	/// </summary>
	public enum GuildDisplayType
	{
		/// <summary>
		/// CloseTheOtherDisplay uses these values as indexes into its window array, so the order
		/// here must match that array entry for entry. Inserting or moving a value leaves the wrong
		/// window open on every screen switch.
		/// </summary>
		Top,								//!< ギルドTOP
		Info,								//!< ギルド情報
		Management,							//!< ギルド管理
		MemberList,							//!< ★ギルドメンバー一覧
		FindGuild,							//!< ギルド検索

		// 管理
		SetMainCharacterIcon,				//!< ★メインキャラクターアイコン設定
		SetName,							//!< ★ギルド名変更
		SetDescription,						//!< 紹介文
		HandOverMasterToMember,				//!< ★ギルドマスタ権限譲渡
		RemoveMember,						//!< ★メンバー削除
		SetEntryCondition,					//!< ★ギルド加入条件
		FindGuildList,						//!< ★ギルド検索
		InducementUserList,					//!< 勧誘チャット
		CreateGuild,						//!< ギルド設立
		SearchInducementUserList,			//!< プレイヤー検索
		SetRecruitMember,					//!< メンバー募集

		//★サーバー接続必須
	}
	#endregion

	#region Serialize

	/// <summary>
	/// FormatWindow
	/// </summary>
	[SerializeField]
	private WindowBase guildTop;

	/// <summary>
	/// ギルド情報サイン
	/// </summary>
	[SerializeField]
	private WindowBase guildSign;

	/// <summary>
	/// ギルド名ラベル
	/// </summary>
	[SerializeField]
	private UILabel guildNameLabel;

	/// <summary>
	/// ギルド人数ラベル
	/// </summary>
	[SerializeField]
	private UILabel guildMemberNumLabel;

	/// <summary>
	/// ギルドアライアンス画像
	/// </summary>
	[SerializeField]
	private UIAllianceImage allianceImage;

	#endregion

	#region UI Components

	/// <summary>
	/// Each sub-window is stored here by OpenByType the first time its screen is shown. Until then
	/// the field stays null, and CloseTheOtherDisplay passes it to CloseWnd as it is.
	/// </summary>
	private UIGuildInfo guildInfo;
	private UIGuildManagement guildManagement;
	private UIGuildMemberList guildMemberList;
	private UIGuildFindGuild guildFindGuild;
	private UISetMainCharacterIcon guildSetMainFace;
	private UIGuildSetGuildName guildSetName;
	private UIGuildSetDescription guildSetDescription;
	private UIGuildHandOverMasterToMember guildHandOverMasterToMember;
	private UIGuildRemoveMember guildRemoveMember;
	private UIGuildSetEntryCondition guildSetEntryCondition;
	private UIGuildFindGuildList guildFindGuildList;
	private UIGuildInducementUserList guildInducementUserList;
	private UICreateGuildMenu guildCreateMenu;
	private UIGuildSearchInducementUser guildSearchInducementUser;
	private UIGuildSetRecruitMember guildSetRecruitMember;

	#endregion

	/// <summary>
	/// Open sets this so the next Top screen requests fresh guild info before drawing. The other
	/// screens ignore it, so it stays set until Top is shown.
	/// </summary>
	public bool IsNeedGuildInfoUpdate { get; set; }
	/// <summary>
	/// Close does not reset this, so the next Open returns to the last screen shown rather than to
	/// Top.
	/// </summary>
	public GuildDisplayType displayType { get; set; }

	/// <summary>
	/// Holds the screen shown before the latest OpenByType call; DisplaysThePreviousScreen reads
	/// it.
	/// </summary>
	private GuildDisplayType preDisplayType;
	private int confirmForGuildInformationID;
	/// <summary>
	/// Holds the guild ID whose OnChange event OnEnable subscribed to, so OnDisable can unsubscribe
	/// from the same model. Zero means there is nothing to remove.
	/// </summary>
	private int workGuildID;
	public int ConfirmForGuildInformation
	{
		get{ return confirmForGuildInformationID; }
		set{ confirmForGuildInformationID = value; }
	}

	//--------------------------------------------------------------
	#region MonoBehaviour methods

	/// <summary>
	/// Initializes a new instance of the class.
	/// </summary>
	private void Awake()
	{
		// The menu starts on Top. Hiding all children keeps everything invisible until Open runs.
		displayType = GuildDisplayType.Top;
		// These hooks fire the Top enter and exit events every time guildTop itself opens or
		// closes, not just when the whole menu does.
		guildTop.ActionOnOpened += wnd => EventTriggerExtensions.Event_Guild_Enter_Top(new EventTrigger());
		guildTop.ActionOnClose += wnd => EventTriggerExtensions.Event_Guild_Exit_Top(new EventTrigger());
		this.gameObject.SetActiveForChildren(false);
	}

	private void OnDestroy()
	{
		// Removes the handlers that Awake attached to guildTop, so guildTop no longer calls into
		// this destroyed menu.
		this.guildTop.ClearAction();
	}

	/// <summary>
	/// Reopens this instance.
	/// </summary>
	public override void ReOpen()
	{
		// Reopening goes through Open, so it also forces a guild info request if the Top screen is
		// the one shown.
		Open();
	}

	/// <summary>
	/// Open this instance.
	/// </summary>
	public override void Open()
	{
		IsNeedGuildInfoUpdate = true;
		base.ManageOpen();
		// Shows whichever screen was last displayed, which is Top on the first open because of
		// Awake.
		this.OpenByType( displayType );
		EventTriggerExtensions.Event_Guild_Enter(new EventTrigger());
	}

	/// <summary>
	/// タイプ別でギルドメニューを開く
	/// </summary>
	/// <param name="type">Type.</param>
	public void OpenByType(GuildDisplayType type)
	{
		switch( type )
		{
		case GuildDisplayType.Top:
			// Only the first Top display after Open waits for RequestGuildInfo. The flag is
			// cleared before the call, so a second Top request made before the reply draws at once
			// from the cached model.
			if (IsNeedGuildInfoUpdate)
			{
				// 起動時ならば、ギルド情報を更新
				IsNeedGuildInfoUpdate = false;
				// The screen switch and sign refresh happen inside the reply callback, so the old
				// screen stays up until the guild info has arrived.
				UserInfoModel.Get().RequestGuildInfo(false, () => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(guildTop);
					WindowBase.OpenWnd(guildSign);
					UpdateGuildInfo();
				});
			}
			else
			{
				// その他なら、ギルドウィンドウを開く
				CloseTheOtherDisplay(type);
				WindowBase.OpenWnd(guildTop);
				WindowBase.OpenWnd(guildSign);
				UpdateGuildInfo();
			}
			break;

		case GuildDisplayType.Info:
			// Each remaining case follows one pattern. WindowGenerator receives a setter that
			// stores the component in its cached field, plus that field and a resource ID. The
			// ready callback then closes the other screens before opening this one and the sign,
			// so the previous screen is only closed inside that callback.
			WindowGenerator.WindowResourceAction<UIGuildInfo>( component => guildInfo = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildInfo, ResourceID.GuildInfo, this.gameObject);
			break;

		case GuildDisplayType.Management:
			WindowGenerator.WindowResourceAction<UIGuildManagement>( component => guildManagement = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildManagement, ResourceID.GuildManagement, this.gameObject);
			break;
				
		case GuildDisplayType.MemberList:
			WindowGenerator.WindowResourceAction<UIGuildMemberList>( component => guildMemberList = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildMemberList, ResourceID.GuildMemberList, this.gameObject);
			break;

		case GuildDisplayType.FindGuild:
			WindowGenerator.WindowResourceAction<UIGuildFindGuild>( component => guildFindGuild = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildFindGuild, ResourceID.GuildFindGuild, this.gameObject);
			break;
				
		case GuildDisplayType.SetMainCharacterIcon:
			WindowGenerator.WindowResourceAction<UISetMainCharacterIcon>( component => guildSetMainFace = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildSetMainFace, ResourceID.GuildSetMainCharacterIcon, this.gameObject);
			break;
			
		case GuildDisplayType.SetName:
			WindowGenerator.WindowResourceAction<UIGuildSetGuildName>( component => guildSetName = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildSetName, ResourceID.GuildSetName, this.gameObject);
			break;

		case GuildDisplayType.SetDescription:
			WindowGenerator.WindowResourceAction<UIGuildSetDescription>( component => guildSetDescription = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildSetDescription, ResourceID.GuildSetDescription, this.gameObject);
			break;
				
		case GuildDisplayType.HandOverMasterToMember:
			WindowGenerator.WindowResourceAction<UIGuildHandOverMasterToMember>( component => guildHandOverMasterToMember = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildHandOverMasterToMember, ResourceID.GuildHandOverMasterToMember, this.gameObject);
			break;

		case GuildDisplayType.RemoveMember:
			WindowGenerator.WindowResourceAction<UIGuildRemoveMember>( component => guildRemoveMember = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildRemoveMember, ResourceID.GuildRemoveMember, this.gameObject);
			break;

		case GuildDisplayType.SetEntryCondition:
			WindowGenerator.WindowResourceAction<UIGuildSetEntryCondition>( component => guildSetEntryCondition = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildSetEntryCondition, ResourceID.GuildSetEntryCondition, this.gameObject);
			break;
						
		case GuildDisplayType.FindGuildList:
			WindowGenerator.WindowResourceAction<UIGuildFindGuildList>( component => guildFindGuildList = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildFindGuildList, ResourceID.GuildFindGuildList, this.gameObject);
			break;

		case GuildDisplayType.InducementUserList:
			WindowGenerator.WindowResourceAction<UIGuildInducementUserList>( component => guildInducementUserList = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildInducementUserList, ResourceID.GuildInducementUserList, this.gameObject);
			break;
			
		case GuildDisplayType.CreateGuild:
			WindowGenerator.WindowResourceAction<UICreateGuildMenu>( component => guildCreateMenu = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildCreateMenu, ResourceID.CreateGuildMenu, this.gameObject);
			break;
			
		case GuildDisplayType.SearchInducementUserList:
			WindowGenerator.WindowResourceAction<UIGuildSearchInducementUser>( component => guildSearchInducementUser = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildSearchInducementUser, ResourceID.GuildSearchInducementUser, this.gameObject);
			break;
			
		case GuildDisplayType.SetRecruitMember:
			WindowGenerator.WindowResourceAction<UIGuildSetRecruitMember>( component => guildSetRecruitMember = component, 
				component => {
					CloseTheOtherDisplay(type);
					WindowBase.OpenWnd(component);	
					WindowBase.OpenWnd(guildSign);
				}, guildSetRecruitMember, ResourceID.GuildSetRecruitMember, this.gameObject);
			break;
		}
			
		// 表示していた画面を記憶
		this.preDisplayType = this.displayType;
		// These assignments run right after the request is issued, not inside the callbacks.
		// displayType therefore already names the new screen even if its window appears later, and
		// OnBackButton relies on this.
		this.displayType = type;
	}

	/// <summary>
	/// 戻る
	/// </summary>
	public void DisplaysThePreviousScreen()
	{
		// OpenByType overwrites preDisplayType, so repeated calls alternate between two screens.
		// After going from Top to Info, the first call shows Top and records Info as previous, and
		// the next call shows Info again.
		this.OpenByType(this.preDisplayType);
	}

	/// <summary>
	/// 他の表示を閉じる
	/// </summary>
	/// <param name="type">Type.</param>
	private void CloseTheOtherDisplay(GuildDisplayType? type)
	{
		// The entries must follow GuildDisplayType exactly, because index i is compared with the
		// enum value: entry 0 is Top and entry 15 is SetRecruitMember. guildSign is not listed, so
		// it stays open across screen switches.
		WindowBase[] wndBases = new WindowBase[]
		{
			guildTop,
			guildInfo,
			guildManagement,
			guildMemberList,
			guildFindGuild,
			guildSetMainFace,
			guildSetName,
			guildSetDescription,
			guildHandOverMasterToMember,
			guildRemoveMember,
			guildSetEntryCondition,
			guildFindGuildList,
			guildInducementUserList,
			guildCreateMenu,
			guildSearchInducementUser,
			guildSetRecruitMember
		};
		
		var i = 0;
		foreach (var wndBase in wndBases)
		{
			// A null type closes every entry. Otherwise the counter advances once per entry, and
			// only the window whose index equals the requested type is skipped.
			if (type != null)
			{
				if (type == (GuildDisplayType)i++)
				{
					continue;
				}
			}

			WindowBase.CloseWnd(wndBase);
		}
	}

	/// <summary>
	/// Close this instance.
	/// </summary>
	public override void Close()
	{
		base.ManageClose();
		// Passing null closes every sub-window. The sign is closed on its own because
		// CloseTheOtherDisplay never touches it.
		this.CloseTheOtherDisplay(null);
		WindowBase.CloseWnd(guildSign);
		EventTriggerExtensions.Event_Guild_Exit(new EventTrigger());
	}

	/// <summary>
	/// ギルド情報の更新
	/// </summary>
	private void UpdateGuildInfo()
	{
		// Only the Top paths call this. It does nothing while the user has no guild info model.
		GuildInfoModel model = UserInfoModel.GetGuildInfo();
		
		if (model == null)
		{
			return;
		}
		
		UpdateGuildInfo(model);
	}
	
	/// <summary>
	/// ギルド情報表示更新
	/// </summary>
	/// <param name="info">Info.</param>
	private void UpdateGuildInfo(GuildInfoModel info)
	{
		// Invalid info leaves the labels and image showing their previous values.
		if(  info.IsValid == false )
		{
			return;
		}
		
		UIUtility.SetLabelText( this.guildNameLabel, info.Name );
		// Shows current members over the maximum; 12 members with a cap of 30 reads "12 / 30".
		UIUtility.SetLabelText( this.guildMemberNumLabel, string.Format("{0:d} / {1:d}", info.Population, info.MaxPopulation) );

		this.allianceImage.SetupPicture(info.MasterAllianceCode);
	}
	
	/// <summary>
	/// Raises the enable event.
	/// </summary>
	private void OnEnable()
	{
		// Subscribes the sign refresh to the user's guild model. The stored ID lets OnDisable find
		// this same model through GuildInfoModel.Get rather than asking for the user's current
		// guild.
		GuildInfoModel model = UserInfoModel.GetGuildInfo();
		
		if (model == null)
		{
			return;
		}
		
		workGuildID = model.GuildID;
		
		model.OnChange += UpdateGuildInfo;
	}
	
	/// <summary>
	/// Raises the disable event.
	/// </summary>
	protected override void OnDisable()
	{
		base.OnDisable();
		
		// Zero means OnEnable found no model and subscribed nothing.
		if (workGuildID == 0)
		{
			return;
		}
		
		GuildInfoModel model = GuildInfoModel.Get(workGuildID);
		
		if (model == null)
		{
			return;
		}
		
		model.OnChange -= UpdateGuildInfo;
		
		// Clearing the ID makes a second disable without an enable in between do nothing.
		workGuildID = 0;
	}
	
	#endregion

	//--------------------------------------------------------------
	#region Event Methods

	/// <summary>
	/// ギルド情報を開く
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnGuildInfoOpen(GameObject gameobject)
	{
		this.OpenByType( GuildDisplayType.Info );
	}

	/// <summary>
	/// ギルド掲示板を開く
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnGuildBoardOpen(GameObject gameobject)
	{
		// Leaves the menu for the guild board instead of opening one of this menu's screens.
		GameMainObject.GoToGuildBoard(true);
	}

	/// <summary>
	/// ギルド管理を開く
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnGuildManagementOpen(GameObject gameobject)
	{
		this.OpenByType( GuildDisplayType.Management );
	}

	/// <summary>
	/// ギルド検索を開く
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnFindGuildOpen(GameObject gameobject)
	{
		// 加入入り口にいたら
		bool isJoinGuildFiled = UserInfoModel.Get().IsJoinGuildFiled;
		// If the user has already filed a join request, the join request window opens in place of
		// the guild search screen.
		if (!isJoinGuildFiled)
		{
			// ギルド検索を開く
			this.OpenByType( GuildDisplayType.FindGuild );
		}
		else
		{
			// ギルド提出ウィンドウを開く
			WindowManager.PerformedToCreateAndWindow<UIJoinGuildFiled>(window => window.Open(),Window.WindowIndex.JoinGuildFiled);
		}
	}

	/// <summary>
	/// ギルドチャットを開く
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnGuildChatOpen(GameObject gameobject)
	{
	}
		
	/// <summary>
	/// メンバー一覧へ
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnMoreMember(GameObject gameobject)
	{
		this.OpenByType( GuildDisplayType.MemberList );
	}
	
	/// <summary>
	/// もどるボタン
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnBackButton(GameObject gameobject)
	{
		// The back button ignores preDisplayType and uses fixed targets. Management sub-screens
		// return to Management, FindGuildList to FindGuild, and SearchInducementUserList to
		// InducementUserList, while Top leaves for the home screen. Every other screen, including
		// Info, MemberList and RemoveMember, goes to Top.
		switch( displayType )
		{
		case GuildDisplayType.SetMainCharacterIcon:
		case GuildDisplayType.SetName:
		case GuildDisplayType.SetDescription:
		case GuildDisplayType.HandOverMasterToMember:
		case GuildDisplayType.SetEntryCondition:
		case GuildDisplayType.InducementUserList:
		case GuildDisplayType.CreateGuild:
		case GuildDisplayType.SetRecruitMember:
			this.OpenByType( GuildDisplayType.Management );
			break;
			
		case GuildDisplayType.FindGuildList:
			this.OpenByType( GuildDisplayType.FindGuild );
			break;
			
		case GuildDisplayType.SearchInducementUserList:
			this.OpenByType( GuildDisplayType.InducementUserList );
			break;

		case GuildDisplayType.Top:
			// ホームTOPへ
			GameMainObject.GoToHomeTop();
			break;

		default:
			this.OpenByType( GuildDisplayType.Top );
			break;
		}
	}
	#endregion 

	//--------------------------------------------------------------
	#region Function Methods

	/// <summary>
	/// 取得
	/// </summary>
	/// <param name="action">Action.</param>
	public static void Get(Action<UIGuildMenu> action)
	{
		// Gets the menu from WindowManager under the GuildMenu index and passes it to action
		// inside the callback. This lets callers switch screens without holding a reference to the
		// menu.
		WindowManager.PerformedToCreateAndWindow<UIGuildMenu>(window => action.Invoke(window),Window.WindowIndex.GuildMenu);
	}
	#endregion
}
