/*
 * Shows the rank-up result for a newly reached rank: the previous, current and next rank names,
 * the points still needed, and the current rank's gold, crystal and item rewards. Setup fills the
 * labels. Open plays a rank-up effect with the window's children hidden and reveals them only
 * after it ends. Close first shows the item reward window when the rank has an item and waits for
 * it to close. Detail windows opened from the item icon or the ranking button lock this window's
 * buttons until they close or fail to appear.
 */
using UnityEngine;
using System.Collections;

public class UIUserRankUp : WindowBase
{
	//ランクアップ演出の表示
	//そのランクの個人達成賞の表示

	//各種アイコン情報

	[SerializeField]
	UILabel					NowRankTitleLabel = null;			//現在のランク名

	[SerializeField]
	UILabel					BeforeRankLabel = null;				//前のランク名

	[SerializeField]
	UILabel					NextRankLabel = null;				//次のランク名

	[SerializeField]
	UISprite				NextRankPointIcon = null;			//次のランクに必要なポイントアイコン

	[SerializeField]
	UILabel					NextRankPointLabel = null;			//次のランクに必要なポイント

	[SerializeField]
	UILabel					BountyNowRankLabel = null;          //～～ランクの褒賞

	[SerializeField]
	UILabel					BountyGoldCountLabel = null;		//褒賞ゴールド数

	[SerializeField]
	UILabel					BountyCrystalCountLabel = null;     //褒賞クリスタル数

	[SerializeField]
	UIItemIconRoot[]		BountyItemIcons = null;				//褒賞のアイテム

	[SerializeField]
	GameButton[]			BountyItemButton = null;			//褒賞のアイテムボタン

	[SerializeField]
	GameButton RankingButton = null;		//ランキングへ飛ばすボタン

	[SerializeField]
	GameButton	CloseButton = null;			//閉じるボタン

	/// <summary>
	/// The rank passed to Setup; Close and the item buttons look it up again in the rank table.
	/// </summary>
	int nowRank = 0;

    /// <summary>
    /// Effect played by OpenAction; the inspector value overrides this default.
    /// </summary>
    [SerializeField]
    int RankUpEffectID = 60003111;

	public void Setup(int _nowRank)
	{
		// Undoes the lock set by an earlier Close, so a reused window's close button works again.
		CloseButton.SetButtonLock(false);

		nowRank = _nowRank;

		// Neighbour ranks that fail IsValid leave their labels empty or use fallback text.
		GriffonData.UserRankInfo PrevRankInfo	= UserRankTableHelper.GetUserRankInfo(nowRank - 1);
		GriffonData.UserRankInfo CurRankInfo	= UserRankTableHelper.GetUserRankInfo(nowRank);
		GriffonData.UserRankInfo NextRankInfo	= UserRankTableHelper.GetUserRankInfo(nowRank + 1);

		UIUtility.SetLabelText( NowRankTitleLabel,
			UserRankTableHelper.IsValid(CurRankInfo) ? CurRankInfo.name : string.Empty );

		if(UserRankTableHelper.IsValid(PrevRankInfo))
		{
			string str = string.Format( StringTableHelper.GetStringData(
				68, 102 ),
				PrevRankInfo.name );

			UIUtility.SetLabelText( BeforeRankLabel, str );
		}
		else
		{
			UIUtility.SetLabelText( BeforeRankLabel, string.Empty );
		}

		if( UserRankTableHelper.IsValid(NextRankInfo) )
		{
			string str = string.Format( StringTableHelper.GetStringData(
				68, 104 ),
				NextRankInfo.name );

			UIUtility.SetLabelText( NextRankLabel, str );

			// あと必要なポイント
			Griffon.Models.UserInfoModel user = Griffon.Models.UserInfoModel.Get();

			if( NextRankPointIcon	!= null	)
			{
				NextRankPointIcon.enabled	= true;

			}
			// Points still needed: e.g. a next-rank total of 1500 with 1320 earned shows 180.
			int ExpPoint = NextRankInfo.totalExp - user.TotalExp;

			UIUtility.SetLabelText( NextRankPointLabel, ExpPoint.ToString() );
		}
		else
		{
			// With no valid next rank, the label takes string 68/11 and the point icon and count
			// are hidden.
			UIUtility.SetLabelText( NextRankLabel,
				StringTableHelper.GetStringData(
				68, 11 )
				);

			if( NextRankPointIcon	!= null	)
			{
				NextRankPointIcon.enabled	= false;
			}

			UIUtility.SetLabelText( NextRankPointLabel, string.Empty );
		}

		// All reward buttons are hidden first; only the first is shown again, and only when the
		// rank has a non-zero item ID.
		foreach( GameButton ib in BountyItemButton )
		{
			ib.gameObject.SetActive(false);
		}
		
		// ランクアップ
		if( UserRankTableHelper.IsValid( CurRankInfo ) )
		{
			string str = string.Format( StringTableHelper.GetStringData(
				68, 106 ),
				CurRankInfo.name );

			UIUtility.SetLabelText( BountyNowRankLabel, str );

			UIUtility.SetLabelText( BountyGoldCountLabel, CurRankInfo.bountyGold.ToString() );
			UIUtility.SetLabelText( BountyCrystalCountLabel, CurRankInfo.bountyCrystal.ToString() );

			// アイテムアイコンのセットアップ
			if( BountyItemIcons != null && BountyItemIcons.Length >= 1 )
			{
				// 個人

				int itemId = CurRankInfo.bountyItem;

				if( itemId != 0 )
				{
					BountyItemButton[0].gameObject.SetActive(true);
					BountyItemIcons[0].SetItem( itemId );
				}
			}
		}
	}

	public override void Open()
	{
		// The object is activated so the coroutine can run, since Unity cannot start one on an
		// inactive object, while its children stay hidden during the effect.
		this.gameObject.SetActive( true );

		GameObjectExtensions.SetActiveForChildren( this.gameObject, false );

		this.StartCoroutine( OpenAction() );
	}

	void _Open()
	{
		// The object is deactivated and its children restored before base.Open takes over showing
		// the window.
		this.gameObject.SetActive( false );

		GameObjectExtensions.SetActiveForChildren( this.gameObject, true );

		base.Open();
	}

	// 演出実行コルーチン
	private IEnumerator OpenAction()
	{
		// 演出が終わったら開こうとしている
		EffectRootController root = EffectRootController.FindEffectRoot();

		IEnumerator wait = root.CreateAndPlayEndEffect(
					RankUpEffectID
				);

		// The effect enumerator is stepped once per frame, and whatever it yields is not passed to
		// Unity, so each of its own waits lasts a single frame.
		while( wait.MoveNext() )
		{
			yield return null;
		}

		_Open();
	}

	public override void Close()
	{
		// The lock blocks repeat presses while the reward window is pending; Setup releases it.
		CloseButton.SetButtonLock(true);

		this.StartCoroutine( CloseAction() );
	}

	IEnumerator CloseAction()
	{
		GriffonData.UserRankInfo nowRankInfo = UserRankTableHelper.GetUserRankInfo( nowRank );

		// Without a valid rank or a reward item the window closes at once; otherwise the reward
		// window is shown and must close first.
		if( UserRankTableHelper.IsValid( nowRankInfo ) == false )
		{
			_Close();
			yield break;
		}
		
		// アイテムの表示も無いなら終了
		if( nowRankInfo.bountyItem == 0 )
		{
			_Close();
			yield break;
		}

		IEnumerator closeWait = OpenAndWaitCampaignBountyItemWindow( nowRankInfo.name, nowRankInfo.bountyItem );

		while( closeWait.MoveNext() )
		{
			yield return null;
		}

		_Close();
	}

	IEnumerator OpenAndWaitCampaignBountyItemWindow( string campaignName, int itemId )
	{
		UICampaignBountyItem window = null;
		
		UICampaignBountyItem.OpenWindow( delegate( UICampaignBountyItem wnd )
		{
			window = wnd;
			window.Open( campaignName, itemId );
		});
		
		// 生成だけは3秒まつ.
		float timeoutLimit = 3f;
		
		// Waits up to 3 s for the reward window to be created; if it never arrives, this ends and
		// the rank window closes anyway.
		while( window == null )
		{
			timeoutLimit -= Time.deltaTime;
			
			if( timeoutLimit < 0f )
			{
				yield break;
			}
			
			yield return null;
		}
		
		while( window.IsOpen() == true )
		{
			yield return null;
		}
	}

	void _Close()
	{
		base.Close();
	}

	public void OnClose()
	{
		Close();
	}

	//個人のみの表示の場合は3でOKかとは思う
	private void OnItemClick1()
	{
		OnItemClick(0);
	}

	private void OnItemClick2()
	{
		OnItemClick(1);
	}

	private void OnItemClick3()
	{
		OnItemClick(2);
	}

	/// <summary>
	/// index is not used: every slot shows the current rank's single reward item, matching Setup,
	/// which fills only the first slot.
	/// </summary>
	private void OnItemClick(int index)
	{
		GriffonData.UserRankInfo nowRankInfo = UserRankTableHelper.GetUserRankInfo( nowRank );

		int itemId = 0;
		itemId = nowRankInfo.bountyItem;
		
		this.StartCoroutine( IconDetailDisplay( itemId ) );
	}

	IEnumerator IconDetailDisplay( int itemId )
	{
		// Both buttons stay locked until the detail window closes or fails to appear within
		// WaitWindowClose's timeout.
		RankingButton.SetButtonLock( true );
		CloseButton.SetButtonLock( true );

		UIItemDetail detailUI = null;
		
		WindowManager.PerformedToCreateAndWindow<UIItemDetail>(
			delegate( UIItemDetail window ) {
				window.Open( EquipmentItemTableHelper.GetEquipItem( itemId ) );
				detailUI = window;
			},
			Window.WindowIndex.ItemDetail );
		
		IEnumerator waitClose = WaitWindowClose( delegate() {
			return detailUI;
		} );
		while( waitClose.MoveNext() ) {
			yield return null;
		}

		RankingButton.SetButtonLock( false );
		CloseButton.SetButtonLock( false );
	}
	
	void OnRankDetail()
	{
		this.StartCoroutine( RankDetailDisplay() );
	}

	IEnumerator RankDetailDisplay()
	{
		// Only the close button is locked here; the ranking button stays usable.
		CloseButton.SetButtonLock(true);
		
		UIUserRankDetail rankDetailUI = null;
		WindowManager.PerformedToCreateAndWindow<UIUserRankDetail>(
			(UIUserRankDetail wnd)=>
			{
				WindowBase.OpenWnd( wnd );
				rankDetailUI = wnd;
			},
			Window.WindowIndex.UserRankDetail );
		
		IEnumerator waitClose = WaitWindowClose( delegate() {
			return rankDetailUI;
		} );
		while( waitClose.MoveNext() ) {
			yield return null;
		}
		
		CloseButton.SetButtonLock( false );
	}

	/// <summary>
	/// Polls through the delegate because the window is assigned later, in the creation callback.
	/// It waits up to 2 s for the window to exist and then until IsOpen turns false; if the window
	/// never appears, it returns without waiting.
	/// </summary>
	IEnumerator WaitWindowClose( System.Func<WindowBase> waitWindow )
	{
		// まだウィンドウが開いていない場合、開くと考えられるので2.0秒まで待つ
		float timeOut = 2.0f;
		while( waitWindow() == null && timeOut > 0f )
		{
			timeOut -= Time.deltaTime;
			yield return null;
		}
		
		if( waitWindow() != null )
		{
			while( waitWindow().IsOpen() == true )
			{
				yield return null;
			}
		}
	}
}
