/*
 * Window for a reprinted gacha. It shows the banner whose base ID matches the selected one, the
 * selected job and position icons, and prices and counts for the single CP, single ticket and
 * ten-draw pulls. Open fills these from GachaModel and opens the inner menu window. OnEnable
 * subscribes to user-info and lineup-selection changes so the menu refreshes, and OnDisable
 * unsubscribes. Draws use lottery IDs offset from ReprintedSelect: +0 for one CP draw, +1 for the
 * ticket draw and +10 for the ten-draw. Close stops the production loop and closes the child
 * windows.
 */
using UnityEngine;
using Griffon;
using Griffon.Models;
using GriffonData;

public class UIReprintedGachaMenu : WindowBase
{
    /// <summary>
    /// 1回引くボタン(CP)
    /// </summary>
    [SerializeField]
    private GameButton onceCpGachaButton;

    /// <summary>
    /// 1回引くボタン(チケット)
    /// </summary>
    [SerializeField]
    private GameButton onceTicketGachaButton;

    /// <summary>
    /// 10回引くボタン
    /// </summary>
    [SerializeField]
    private GameButton continuousGachaButton;

    /// <summary>
    /// 1回引くラベル(CP)
    /// </summary>
    [SerializeField]
    private UILabel onceCpPriceLabel;

    /// <summary>
    /// 1回引くラベル(チケット)
    /// </summary>
    [SerializeField]
    private UILabel onceTicketPriceLabel;

    /// <summary>
    /// 10回引くラベル
    /// </summary>
    [SerializeField]
    private UILabel continuousPriceLabel;

    /// <summary>
    /// CP数ラベル
    /// </summary>
    [SerializeField]
    private UILabel cpLabel;

    /// <summary>
    /// ガチャチケット数ラベル
    /// </summary>
    [SerializeField]
    private UILabel ticketCountLabel;

    /// <summary>
    /// メダル数ラベル
    /// </summary>
    [SerializeField]
    private UILabel warehouseCountLabel;

	[SerializeField]
	private UILabel premiumBonusLabel;

	[SerializeField]
	private GameObject premiumBonusObj;
	[SerializeField]
	private GameObject premiumNoBonusObj;

    [SerializeField]
    private UIReprintedGachaBanner[] banners;

	//選択中ラインナップ
    [SerializeField]
    private UISprite selectedJobSprite;
	[SerializeField]
	private UISprite selectedJobSubSprite;
    [SerializeField]
    private UISprite selectedPositionSprite;
	[SerializeField]
	private UISprite selectedPositionFontSprite;

	[SerializeField]
	private WindowBase menuWnd;

	void Awake ()
	{
		// The inner menu window and every banner start hidden; Open later opens the menu and the
		// banners that match.
		menuWnd.gameObject.SetActive( false );
		HideBunner();
	}

    private void HideBunner()
    {
        foreach (UIReprintedGachaBanner banner in banners)
        {
            banner.gameObject.SetActive( false );
        }
    }
	/// <summary>
	/// Reopening runs the full Open, so labels, icons and banners are rebuilt from the current
	/// model state.
	/// </summary>
	public override void ReOpen()
	{
		Open();
	}

	public override void Open (){
		ManageOpen();

		GachaModel model = GachaModel.Get();

		UpdateBanner(model);
		UpdateSelectedLineup( model );
		UpdateMenu (model);
		
		WindowBase.OpenWnd(menuWnd);
		
		// The production loop started here is stopped in Close.
		GachaModel.Get().PremiumGachaProduction.Loop();
        
		
	}
    
	public override void Close ()
	{
		GachaModel.Get().PremiumGachaProduction.Stop();

		// Lineup selection windows opened from this menu are closed together with it.
		WindowManager.Close( Window.WindowIndex.GachaLineupSelectJob );
		WindowManager.Close( Window.WindowIndex.GachaLineupSelectPosition );
		WindowBase.CloseWnd( menuWnd );
		
		foreach (UIReprintedGachaBanner banner in banners)
		{
			WindowBase.CloseWnd(banner);
		}

		ManageClose();
    }

    private void OnEnable()
	{
		// These subscriptions are removed in OnDisable, so an inactive menu gets no model updates.
		UserInfoModel.Get().OnChange += UpdateUserInfo;
		GachaModel.Get().OnChangeLineupSelect += OnChangeLineupSelect;
	}

	protected override void OnDisable()
	{
		UserInfoModel.Get().OnChange -= UpdateUserInfo;
		GachaModel.Get().OnChangeLineupSelect -= OnChangeLineupSelect;

		base.OnDisable();
	}

    /// <summary>
    /// バナー表示
    /// </summary>
    void UpdateBanner( GachaModel model )
	{
        // Reads the selected base ID from the singleton. Every banner whose TargetLotBaseID equals
        // it is opened, and every other banner is closed.
        int selectBaseId = GachaModel.Get().SelectedReprintedGachaBaseID;
		foreach( UIReprintedGachaBanner banner in banners )
		{
			if( banner.TargetLotBaseID == selectBaseId )
			{
				WindowBase.OpenWnd(banner);
			}
			else
			{
				WindowBase.CloseWnd(banner);
			}			
		}
	}
	
	void OnChangeLineupSelect( GachaModel model )
	{
		UpdateBanner(model);
		UpdateSelectedLineup( model );
		UpdateMenu( GachaModel.Get() );
	}
	
	void UpdateUserInfo( UserInfoModel model )
	{
        // A user-info change, such as CP, affects only the menu labels, so banners and lineup
        // icons are left unchanged.
        UpdateMenu(GachaModel.Get());
	}

	private void UpdateMenu( GachaModel gacha_model ){

		UserInfoModel model = UserInfoModel.Get();

		// ReprintedSelect is the single CP lottery. For example, 500 gives 510 for the ten-draw
		// and 501 for the ticket draw.
		int lotbaseid = gacha_model.ReprintedSelect; 

		LotteryData data = LotteryTableHelper.GetLotteryData( lotbaseid );
		LotteryData data2 = LotteryTableHelper.GetLotteryData( lotbaseid + 10 );
		LotteryData ticket_data = LotteryTableHelper.GetLotteryData( lotbaseid + 1 );
		
		int cp_have = model.Cp;
        // The held ticket count is read from the stack item that the ticket lottery pays with.
        int ticket_count = StackItemModel.Get().GetInfo(ticket_data.paymentStackedItemCode).Count;
		
		//labels
		onceCpPriceLabel.text = data.cost.ToString();
        continuousPriceLabel.text = data2.cost.ToString();
        onceTicketPriceLabel.text = ticket_data.cost.ToString();
        ticketCountLabel.text = ticket_count.ToString();

		//ボタン表示用
        bool isHaveTicket = ticket_data.cost <= ticket_count;
        onceTicketGachaButton.gameObject.SetActive(isHaveTicket);
        onceCpGachaButton.gameObject.SetActive(!isHaveTicket);

		// CP does not lock these buttons here; the CP check is left to OnBuyUseCpItem when the
		// button is pressed, and its second callback opens the CP shop.
		onceCpGachaButton.SetButtonLock( false );
		continuousGachaButton.SetButtonLock( false );
		
		cpLabel.text = cp_have.ToString();

		UIPremiumGachaMenu.UpdateProbabilityBonus(gacha_model.PremiumProbabilityBonus,premiumBonusObj,premiumNoBonusObj,premiumBonusLabel);

		UIGachaMenu.UpdateInventory( warehouseCountLabel );
	}
	
	private void UpdateSelectedLineup( GachaModel model )
	{
		// Helpers from the premium gacha menu draw the job icon with its sub-position and the
		// position icon with its font sprite.
		UIPremiumGachaMenu.UpdateSelectedJobIcon( model.LineupJobSelect, model.LineupPositionSub, selectedJobSprite,selectedJobSubSprite);
		UIPremiumGachaMenu.UpdateSelectedPositionIcon(model.LineupPositionSelect,selectedPositionSprite,selectedPositionFontSprite);
	}

    /// <summary>
    /// CPショップへ遷移
    /// </summary>
    private void GotoCPShop()
    {
        // Opens the shop on its CP list. Its close handler reopens the gacha menu in reprinted
        // mode and then closes the shop, so the player comes back here after buying CP.
        GameMainObject.GoToShop(
            shop =>
            {
                shop.OnCpShopListClose = (_shop) =>
                {                    
                    UIGachaMenu.Get(gacha =>
                    {
                        gacha.displayType = UIGachaMenu.GachaDisplayType.ReprintedGacha;
                        WindowBase.OpenWnd(gacha);
                    });

                    _shop.Close();
                };
                
                shop.DisplayType = UIShopMenu.ShopDisplayType.CpList;

                WindowBase.OpenWnd(shop);
            }
        );        
    }

    /// <summary>
    /// 1回だけ引くボタン(チケットで引く場合)
    /// </summary>
    /// <param name="gameobject"></param>
    private void OnOnceDrawAtTicket(GameObject gameobject)
    {
        // The ticket lottery is one above the selected base; one lot is drawn and its result is
        // played.
        GachaModel.DrawPremiumLotAtTicket(GachaModel.Get().ReprintedSelect + 1, 1, obj =>
        {
            GachaModel.Get().PremiumGachaProduction.Play(obj);
        });
    }
    
    /// <summary>
    /// 1回だけ引くボタン
    /// </summary>
    /// <param name="gameobject"></param>
    private void OnOnceDrawAtCp(GameObject gameobject)
    {
        // true selects the single draw. The first callback receives the item name, held CP and
        // cost, and the dialog also shows the CP left after paying; for example, 300 held with a
        // cost of 50 shows 250.
        GachaModel.OnBuyUseCpItem(true, (name, cp, cost) =>
        {
            string mes = string.Format(StringTableHelper.GetStringData(63, 1002),name,cp,cost,cp - cost );

            CommonDialog.Open_OkCancel( mes,
                () =>
                {
                    // The draw starts only after the player confirms; no callback is given for
                    // cancel.
                    GachaModel.DrawPremiumLot(GachaModel.Get().ReprintedSelect, 1, obj =>
                    {
                        GachaModel.Get().PremiumGachaProduction.Play(obj);
                    });
                },
                null
            );
        }
        , () => {
            GotoCPShop();
        } );
    }
    
    /// <summary>
    /// 10回引くボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void OnContinuousDraw(GameObject gameobject)
    {
        GachaModel.OnBuyUseCpItem(false, (name, cp, cost) =>
        {
            string mes = string.Format(StringTableHelper.GetStringData(63, 1002), name, cp, cost, cp - cost);
            

            CommonDialog.Open_OkCancel(mes,
                () =>
                {
                    // Uses the lottery ten above the selected base with a count of 1, whereas the
                    // CP single draw uses the base ID itself.
                    GachaModel.DrawPremiumLot(GachaModel.Get().ReprintedSelect + 10, 1, obj =>
                    {
                        GachaModel.Get().PremiumGachaProduction.Play(obj);
                    });
                },
                null
            );
        }
        , () => {
            GotoCPShop();
        } );
    }
    
    /// <summary>
    /// CPを購入するボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void OnBuyCp(GameObject gameobject)
    {
        GotoCPShop();
    }
    
    /// <summary>
    /// 購入履歴を見るボタンの処理
    /// </summary>
    /// <param name="gameobject"></param>
    private void OnBuyingHistory(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIGachaBuyingHistory>(
            wnd =>
            {
                WindowBase.OpenWnd(wnd);
            }, Window.WindowIndex.GachaBuyingHistory);
    }

    /// <summary>
    /// ラインナップボタンの押下処理
    /// </summary>
    /// <param name="gameobject"></param>
    private void OnLotLineup(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIGachaLineup>(
            wnd =>
            {
                // The lineup shows the base lottery, with the rate button enabled.
                wnd.LotteryID = GachaModel.Get().ReprintedSelect;

                wnd.EnableRateButton = true;

                WindowBase.OpenWnd(wnd);
            }, Window.WindowIndex.GachaLineupList);
    }

    /// <summary>
    /// ポジションボタン押下
    /// </summary>
    /// <param name="gameobject"></param>
    void OnPositionSelection(GameObject gameobject)
    {
		WindowManager.PerformedToCreateAndWindow<UIGachaLineupSelectPosition>(
			wnd=>
			{
                // The mix and accessory options are turned off for this gacha's position picker.
                wnd.IsEnableMix = false;
                wnd.IsEnableAccessory = false;
				WindowBase.OpenWnd(wnd);
			},Window.WindowIndex.GachaLineupSelectPosition );
		
	}

    /// <summary>
    /// ジョブボタン押下
    /// </summary>
    /// <param name="gameobject"></param>
    void OnJobSelection(GameObject gameobject){

		WindowManager.PerformedToCreateAndWindow<UIGachaLineupSelectJob>(
			wnd=>
			{
				
				// The job picker opens with its default settings, unlike the position picker.
				WindowBase.OpenWnd( wnd );
			},Window.WindowIndex.GachaLineupSelectJob);
	}
}
