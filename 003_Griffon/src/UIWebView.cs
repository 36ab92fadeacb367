/*
 * Wraps a native web view placed over an NGUI area. Awake creates the view through WebViewFactory,
 * tags its user agent, keeps it hidden and registers the component in ViewControl.instances;
 * OnDestroy undoes these steps. UpdateViewSize maps the transform's unit square to screen pixels
 * through the UI camera. OpenWebView and CloseWebView call the replaceable OnOpen and OnClose
 * actions, which by default do nothing and hide the view. Opening is blocked while any controller
 * registered through AddControl has web views disabled, and SetVisibleAllView switches every
 * active registered view at once.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon.Models;

/// <summary> WebView用コンポーネント </summary>
public class UIWebView : GriffonBehaviour {
	public enum UrlType
	{
		TopPage,
		Info,
		CampaignInfo,
		Help,
		Invitation,
		Champaign,
		GuildQuest,
		EventQuest,
		Terms,
		Privacy,
		PvpRank,
		PvpRule,
		PvpNPC,
		SynthesisEvolution,
		AssetBundleWebButton,
		GuildBattle,
		GuildBattleResult,
		ShareMonster,
		AwakeSkill,
		EventMonster,
		TakeOverSupport,
		TimeLimitedQuest,
		MockBattle,
	}

	/// <summary> 接続先URL </summary>
	private const string WebURL = "http://griffon.game.example/";

	/// <summary> ビュー表示用カメラ </summary>
	private Camera uiCamera;

	/// <summary> 基本URL + 種別から、リテラルにて定義されたURLを取得。 </summary>
	/// <returns>URL</returns>
	public static string GetUrl(UrlType urlType) {
		// Most types append a path to the base address. TakeOverSupport replaces the whole
		// address. Types with no case, such as Terms, Privacy and AssetBundleWebButton, log a
		// warning and return the bare base.
		string destUrl = WebURL;
		switch (urlType) {
		//ゲームメニュー
		case UrlType.TopPage:
			destUrl += "game-top";
			break;
		//お知らせ一覧
		case UrlType.Info: 
		//規約変更のお知らせ
		case UrlType.CampaignInfo:
			destUrl += "game-information";
			break;
		//使い方ガイド
		case UrlType.Help:
			destUrl += "game-help/p268/";
			break;
		case UrlType.Invitation:
			destUrl += "invitation-code";
			break;
		case UrlType.Champaign:
			destUrl += "champaignlist";
			break;
		case UrlType.GuildQuest:
			destUrl += "guildquest";
			break;
		case UrlType.EventQuest:
			destUrl += "eventquest";
			break;
		case UrlType.PvpRank:
			destUrl += "pvprank";
			break;
		case UrlType.PvpRule:
			destUrl += "pvprule";
			break;
		case UrlType.PvpNPC:
			destUrl += "pvpnpc";
			break;
		case UrlType.SynthesisEvolution:
			destUrl += "evolution";
			break;
		case UrlType.GuildBattle:
			destUrl += "guildbattle";
			break;
		case UrlType.GuildBattleResult:
			destUrl += "guildbattle_result";
			break;
		case UrlType.ShareMonster:
			destUrl += "limited_boss";
			break;
		case UrlType.AwakeSkill:
			destUrl += "awake_skill";
			break;
		case UrlType.EventMonster:
			destUrl += "eventmonster";
			break;
		case UrlType.TakeOverSupport:
			destUrl = "https://support.example/takeover/index";
			break;
		case UrlType.TimeLimitedQuest:
			destUrl += "time_limited_quest";
			break;
		case UrlType.MockBattle:
			destUrl += "mock_battle";
			break;
		default:
			Logger.Warning("URL not found.");
			break;
		}
		return destUrl;
	}

	#region ViewControl

	public class ViewControl
	{
		public ViewControl()
		{
			IsEnableWebView = true;
		}

		/// <summary>
		/// Shared by all controllers: each UIWebView adds itself in Awake and removes itself in
		/// OnDestroy.
		/// </summary>
		public static List<UIWebView> instances = new List<UIWebView>();

		public bool IsEnableWebView { get; private set; }

		/// <summary> すべてのWebViewの表示設定を行う。 </summary>
		public void SetVisibleAllView(bool visible)
		{
			IsEnableWebView = visible;
			// Checked after the flag is updated, so views stay closed even when visible is true if
			// any other registered controller is still disabled.
			bool isActive = IsCanOpenWebView();
			foreach( UIWebView webView in instances ){
				// Views that are destroyed, have no native view, or sit in an inactive hierarchy
				// are skipped and keep their current state.
				if( webView != null && webView.WebView != null && webView.gameObject.IsActiveInHierarchy() ){
					webView.enabled = isActive;
					if( isActive ){
						webView.OpenWebView();
					}else{
						webView.CloseWebView( false );
					}
				}
			}
		}
	}
	/// <summary>
	/// AddControl refuses duplicates. An empty list means web views can always open.
	/// </summary>
	static List<ViewControl> controls = new List<ViewControl>();

	#endregion

	/// <summary> WebView制御用クラス </summary>
	public IWebView WebView { get; private set; }

	/// <summary> Web開きっぱなし対応用 開処理 </summary>
	public System.Action<IWebView> OnOpen;

	/// <summary> Web開きっぱなし対応用 閉処理 </summary>
	public System.Action<IWebView> OnClose;

	/// <summary> Web開きっぱなし対応用 アクションのクリア </summary>
	private void ClearAction()
	{
		// Resets to the defaults, where opening does nothing and closing hides the view, so a
		// caller must set OnOpen to make the view visible.
		OnOpen = DefaultOpen;
		OnClose = DefaultClose;
	}

	/// <summary> 初期設定 </summary>
	private void Awake()
	{
		ClearAction();
		ViewControl.instances.Add( this );
		// The native view is created and kept hidden until an OnOpen action shows it.
		WebView = WebViewFactory.Create();
		WebView.AddApplicationUserAgent( "GRIFFON" );
		WebView.Create();
		WebView.SetVisibility( false );
	}

	/// <summary> 初期化処理 </summary>
	void Start() 
	{
		// Until Start finds the camera, UpdateViewSize returns without doing anything.
		uiCamera = NGUITools.FindCameraForLayer( gameObject.layer );
	}

	/// <summary> 処理 </summary>
	void Update () {
	}

	/// <summary> 破棄処理 </summary>
	void OnDestroy() 
	{
		ClearAction();
		if( WebView != null ){
			WebView.Destroy();
			WebView = null;
		}
		ViewControl.instances.Remove( this );
	}

	/// <summary> WebViewの表示領域デバッグ用ギズモ </summary>
	void OnDrawGizmos()
	{
		if( ! gameObject.IsActiveInHierarchy() ){
			return;
		}
		Gizmos.color = Color.red;
		Gizmos.matrix = transform.localToWorldMatrix;
		Gizmos.DrawWireCube( Vector3.zero, new Vector2( 1.0f, 1.0f ) );
	}

	/// <summary>  WebViewの表示範囲を更新 </summary>
	public void UpdateViewSize() 
	{
		if( uiCamera == null || WebView == null ) {
			return;
		}
		// These are the corners of a unit square in local space, matching the gizmo, so the
		// transform's scale sets the on-screen size.
		Vector3 min = transform.TransformPoint( new Vector3( -0.5f, -0.5f, 0.0f ) );
		Vector3 max = transform.TransformPoint( new Vector3(  0.5f,  0.5f, 0.0f ) );
		min = uiCamera.WorldToScreenPoint( min );
		max = uiCamera.WorldToScreenPoint( max ); 
		// Screen y grows upward, while the rect's y is measured from the top, hence Screen.height
		// - max.y. E.g. on a 1080-pixel-high screen with corners at y 200 and 600, the rect starts
		// at 480 and is 400 high.
		WebView.SetRect( (int)min.x, (int)( Screen.height - max.y ), (int)Mathf.Abs( max.x - min.x ), (int)Mathf.Abs( max.y - min.y ) );
	}

	/// <summary> WebViewを開く。 </summary>
	public void OpenWebView() 
	{
		if( IsCanOpenWebView() ) {
			UpdateViewSize();
			// The size is refreshed before OnOpen so the view appears at the current layout.
			OnOpen.Invoke( WebView );
		}
	}

	/// <summary> WebViewを開く処理。標準オープン処理 </summary>
	void DefaultOpen( IWebView view )
	{
	}

	/// <summary> WebViewを閉じる </summary>
	public void CloseWebView( bool clear ) 
	{
		// OnClose runs whatever IsCanOpenWebView returns. With clear set to true, the custom
		// actions are reset afterwards.
		OnClose.Invoke( WebView );

		if( clear ){
			ClearAction();
		}
	}

	/// <summary> WebViewを閉じる処理。標準クローズ処理 </summary>
	void DefaultClose( IWebView view )
	{
		view.SetVisibility( false );
	}

	/// <summary> コントローラーをリストに設定 </summary>
	public static void AddControl( ViewControl ctrl )
	{
		// The check compares references, so registering the same controller twice has no effect.
		if( controls.Exists( obj => obj == ctrl ) ){
			return;
		}
		controls.Add( ctrl );
	}

	/// <summary> コントローラーをリストから削除 </summary>
	public static void RemoveControl( ViewControl ctrl )
	{
		controls.Remove( ctrl );
	}

	/// <summary> WebViewを開けるか否か </summary>
	public static bool IsCanOpenWebView()
	{
		// A single disabled controller is enough to block opening.
		if( controls.Exists( obj => !obj.IsEnableWebView ) ){
			return false;
		}
		return true;
	}
}
