using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Griffon.Lorlavik;
using Griffon.mission_protocol;
using Griffon.Models;
using GriffonData;
using UnityEngine;
using Xunit;
using Solleren.Griffon.Network;

namespace Griffon.Tests
{
	/// <summary>The game's screens as the engine stand-in runs them.</summary>
	public class UiTests : EngineTest, IDisposable
	{
		// The game's LocalServer access point (localhost:3000).
		readonly NetworkApiTests.ApiServer _server = new NetworkApiTests.ApiServer(3000);

		// The models go after the objects: windows destroyed with the scene still reach for theirs.
		public new void Dispose()
		{
			base.Dispose();
			Database.GetInstance().ResetModelAll();
			DatabaseAsset.GetInstance().Database = null;
			_server.Dispose();
		}

		// As the scene or a prefab sets a [SerializeField] field.
		internal static void Set(object target, string field, object value)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (f != null) { f.SetValue(target, value); return; }
			}
			throw new MissingFieldException(target.GetType().Name, field);
		}

		// Built inactive in the scene, then made a prefab: taken out of the scene and set active, so
		// only its copies live.
		internal static T Prefab<T>(string name) where T : Component
		{
			var go = new GameObject(name);
			go.SetActive(false);
			return go.AddComponent<T>();
		}

		// As the editor holds a prefab at a Resources path (ResourcesManager.DataLoad's WindowIndex/ and ResourceID/ paths).
		internal static void Register(string path, Component prefab)
		{
			var scene = (List<GameObject>)typeof(EngineLoop).GetField("Objects", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			foreach (Transform t in prefab.GetComponentsInChildren<Transform>(true)) scene.Remove(t.gameObject);
			typeof(GameObject).GetMethod("SetActiveSilently", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(prefab.gameObject, new object[] { true });
			if (path != null) Resources.Register(path, prefab.gameObject);
		}

		// A list row's prefab: the row and the line-up item that places it, this high.
		static T Row<T>(string name, int height) where T : UIListItemBase
		{
			T row = Prefab<T>(name);
			var item = row.gameObject.AddComponent<UILineUpItem>();
			item.m_height = height;
			Set(row, "lineUpItem", item);
			return row;
		}

		internal static T Child<T>(Component parent, string name) where T : Component
		{
			var go = new GameObject(name);
			go.transform.parent = parent.transform;
			return go.AddComponent<T>();
		}

		// The game as the screens find it: the master data loaded (given here, or with null the
		// shipped one, loaded by the login against the API server given), the launch scene's
		// game object (with the billing plug-in's listener and the Noah handler) on the LocalServer
		// access point, its common UI root holding the WindowManager, and the waiting windows'
		// prefabs where ResourcesManager.DataLoad looks for them.
		internal static void StartGame(GriffonDatabase master, NetworkApiTests.ApiServer api = null)
		{
			if (master != null)
			{
				master.StringTable = new Dictionary<uint, Dictionary<uint, string>>();
				DatabaseAsset.GetInstance().Database = master;
			}
			var windows = Prefab<WindowManager>("CommonUIRoot");
			RegisterWaitingWindows();
			var main = new GameObject("GameMainObject");
			main.SetActive(false);
			var game = main.AddComponent<GameMainObject>();
			main.AddComponent<InAppPurchaseListener>();
			game.NoahHandle = main.AddComponent<NoahHandler>();
			Set(game, "commonUIRootPrefab", windows.gameObject);
			Register(null, windows);
			main.SetActive(true);
			game.UpdateAccessPoint(GameMainObject.AccessPointType.LocalServer);
			EngineLoop.Run(2);
			if (master == null) Assert.False(CoreTests.Login(game, api, (2, 10, 0)));
		}

		// The waiting windows' prefabs, which every window's creation waits on.
		internal static void RegisterWaitingWindows()
		{
			foreach (var waiting in new WindowBase[] { Prefab<WaitUI>("WaitUI"), Prefab<CommunicationWaiting>("CommunicationWaiting") })
				Register("WindowIndex/" + waiting.name, waiting);
		}

		static void RunUntil(Func<bool> condition)
		{
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return condition(); }, 3000));
		}

		// The CP shop's list and its rows as their prefabs hold them, opened as the shop menu opens it
		// once the game runs from the start on the shipped billing table, with this store.
		UILineUp OpenCpShopList(Action<AndroidInAppPurchase> store)
		{
			var row = Row<UIShopCpListItem>("ShopCpListItem", 40);
			foreach (string label in new[] { "commentLabel", "bonusCpLabel", "bonusDaiaLabel" }) Set(row, label, Child<UILabel>(row, label));
			foreach (string root in new[] { "bonusDaiaRoot", "bonusCpRoot", "bonusCollectRoot" }) Set(row, root, Child<UIWidget>(row, root).gameObject);
			Set(row, "cpSprite", Child<UISprite>(row, "cp"));
			var button = Child<GameButton>(row, "buy");
			button.m_messageTarget = row.gameObject;
			button.m_functionName = "OnSelectItem";
			Set(row, "selectButton", button);
			Register("ResourceID/ShopCpListItem", row);
			RegisterCommonDialog();
			StartGame(null, _server);
			UserInfoModel.Get().Cp = 7;
			store(GameMainObject.GetInstance().GetComponent<InAppPurchaseListener>().InAppPurchase);

			var list = new GameObject("ShopCpList").AddComponent<UIShopCpList>();
			list.gameObject.SetActive(false);
			var lineUp = Child<UILineUp>(list, "lineup");
			lineUp.m_maxPerLine = 1;
			Set(list, "lineUp", lineUp);
			Set(list, "dragPanel", Child<UIDraggablePanel>(list, "drag"));
			Set(list, "cpLabel", Child<UILabel>(list, "cp"));
			WindowBase.OpenWnd(list);
			return lineUp;
		}

		// The common dialog as its prefab holds it: OK and Cancel in the normal button row.
		internal static void RegisterCommonDialog()
		{
			var dialog = Prefab<CommonDialog>("CommonDialog");
			foreach (string parent in new[] { "m_btnParent", "m_cpbtnParent", "m_customParent", "m_board" }) Set(dialog, parent, Child<UIWidget>(dialog, parent).gameObject);
			foreach (string lineUp in new[] { "buttonLineup", "cpBtnLineup", "customBtnLineup" }) Set(dialog, lineUp, Child<UILineUp>(dialog, lineUp));
			foreach (string label in new[] { "m_mainTextLabel", "m_customOK", "m_customCancel" }) Set(dialog, label, Child<UILabel>(dialog, label));
			var row = dialog.transform.Find("m_btnParent").GetComponent<UIWidget>();
			foreach (var type in new[] { CommonDialog.ButtonType.OK, CommonDialog.ButtonType.CANCEL })
			{
				var button = Child<GameButton>(row, type.ToString());
				button.m_messageTarget = dialog.gameObject;
				button.m_functionName = "Btn_Click";
				var dialogButton = button.gameObject.AddComponent<CommonDialogBtn>();
				dialogButton.m_type = type;
				Set(dialogButton, "button", button);
			}
			Register("WindowIndex/CommonDialog", dialog);
		}

		// The window of this index, once it is open.
		internal static WindowBase OpenedWindow(Window.WindowIndex index)
		{
			RunUntil(() => WindowManager.GetWindow(index) != null && WindowManager.GetWindow(index).IsOpen());
			return WindowManager.GetWindow(index);
		}

		// A tap on the window's button of this name, which is shown.
		internal static void Click(WindowBase window, string button)
		{
			window.GetComponentsInChildren<GameButton>().Single(b => b.name == button).SendMessage("OnClick");
		}

		static void ClickOk()
		{
			Click(OpenedWindow(Window.WindowIndex.CommonDialog), "OK");
		}

		[Fact]
		public void CpShop_ListsOnlyTheProductsTheServerAndBillingTableAllow_AndABuyStaysUnpaid()
		{
			_server.Answers["/v1/billing/get_available_billings_for_android"] = (200, "{\"productIds\":[\"cp_50\",\"cp_10\",\"cp_unknown\"]}");
			var lineUp = OpenCpShopList(held => { });
			RunUntil(() => lineUp.GetComponentsInChildren<UIShopCpListItem>().Count(r => r.IsOpen()) == 2);

			var rows = lineUp.GetComponentsInChildren<UIShopCpListItem>().OrderByDescending(r => r.transform.localPosition.y).ToArray();
			Assert.Equal(new[] { ("icon_50", 0f), ("icon_10", -40f) }, rows.Select(r => (r.GetComponentInChildren<UISprite>().spriteName, r.transform.localPosition.y)));

			rows[1].GetComponentInChildren<GameButton>().SendMessage("OnClick");
			EngineLoop.Run(3);

			Assert.False(CommunicationWaiting.IsWaiting);
			Assert.Equal(7, UserInfoModel.Get().Cp);
			Assert.DoesNotContain(_server.Requests, r => r.path.Contains("provision"));
		}

		[Fact]
		public void CpShop_APurchaseTheStoreHolds_IsProvisionedOnceThePlayerAgrees_ThenConsumed()
		{
			_server.Answers["/v1/billing/get_available_billings_for_android"] = (200, "{\"productIds\":[\"cp_10\"]}");
			_server.Answers["/v1/billing/provision_for_android"] = (200, "{\"userInfo\":{\"id\":1,\"cp\":17},\"purchaseTokens\":[\"token\"]}");
			AccountModel.Get().SessionToken = "session";
			CPShopModel.IsAgreeTransferThisWorld = false;

			AndroidInAppPurchase store = null;
			OpenCpShopList(held => (store = held).AddPurchase(new InAppPurchaseInfo { ProductId = "cp_10", OriginalJson = "{\"order\":1}", Signature = "signed" }));
			Assert.DoesNotContain(_server.Requests, r => r.path.Contains("provision"));
			ClickOk();
			RunUntil(() => UserInfoModel.Get().Cp == 17);

			var provision = Assert.Single(_server.Requests, r => r.path == "/v1/billing/provision_for_android");
			Assert.Equal("{\"purchase_data\":[\"{\\\"order\\\":1}\"],\"signatures\":[\"signed\"]}", provision.body);
			Assert.Equal("", store.GetPurchaseSignature("cp_10"));
		}

		[Fact]
		public void ShopGoods_FromTheStart_ListTheShippedGoodsPricedInCp_AndOneIsBoughtForItsCp()
		{
			_server.Answers["/v1/shop/get_stock_infos"] = (200, "{\"stockInfos\":[{\"code\":1},{\"code\":2},{\"code\":3}]}");
			_server.Answers["/v1/shop/buy_item"] = (200, "{\"userInfo\":{\"id\":42,\"cp\":20},\"stackeItemInfos\":[{\"code\":9100,\"count\":1}]}");
			RegisterCommonDialog();
			var row = Row<UIShopGoodsListItem>("ShopGoodsListItem", 40);
			BattleTests.Parts(row, "nameLabel", "descriptionLabel", "priceCpLabel", "priceGpLabel", "remainingNumberLabel", "haveNumberLabel", "iconRoot", "costPopup", "costOverSprite", "presentButton", "countLabel", "selectButton");
			var buy = row.transform.Find("selectButton").GetComponent<GameButton>();
			buy.m_messageTarget = row.gameObject;
			buy.m_functionName = "OnSelectItem";
			Register("ResourceID/ShopGoodsListItem", row);
			var list = Prefab<UIShopGoodsList>("ShopGoodsList");
			BattleTests.Parts(list, "cpLabel", "offerButton", "lineUp", "dragPanel", "filterLabel");
			Register("ResourceID/ShopGoodsList", list);
			var menu = Prefab<UIShopMenu>("ShopMenu");
			BattleTests.Parts(menu, "speechBalloon", "top", "clerk", "npc");
			BattleTests.Parts(menu.transform.Find("speechBalloon").GetComponent<UIShopSpeechBalloon>(), "TextLabel");
			BattleTests.Parts(menu.transform.Find("npc").GetComponent<UINpc>(), "sprite");
			Register("WindowIndex/ShopMenu", menu);
			Register("ResourceID/StackItemIcon", Prefab<UIStackItemIcon>("StackItemIcon"));
			StartGame(null, _server);

			// The shop opens on its goods list: of the goods the server has in stock, those priced in CP.
			GameMainObject.GoToShop(null);
			UIShopGoodsListItem[] rows = null;
			RunUntil(() => (rows = UnityEngine.Object.FindObjectsOfType<UIShopGoodsListItem>().Where(r => r.IsOpen()).OrderByDescending(r => r.transform.localPosition.y).ToArray()).Length == 2);
			Assert.Equal(new[] { "Potion 10", "Elixir 25" }, rows.Select(r => r.transform.Find("nameLabel").GetComponent<UILabel>().text + " " + r.NeedCp));

			rows[0].transform.Find("selectButton").SendMessage("OnClick");
			ClickOk();
			RunUntil(() => UserInfoModel.Get().Cp == 20);

			Assert.Equal("{\"code\":2,\"count\":1}", Assert.Single(_server.Requests, r => r.path == "/v1/shop/buy_item").body);
			Assert.Equal(1, StackItemModel.Get().GetInfo(9100).Count);
		}

		[Fact]
		public void PremiumGacha_FromTheStart_ShowsThePlayersJobDrawsPrices_AndDrawsOnceAndElevenTimesForCp()
		{
			const string user = "\"id\":42,\"characterIds\":[7],\"selectedCharacterId\":7,\"inventorySize\":100";
			_server.Answers["/v1/users/info"] = (200, "{\"userInfo\":{" + user + ",\"cp\":400},\"lotteryProbabilityUpCoefficient\":1}");
			RegisterCommonDialog();
			var gacha = Prefab<UIGachaMenu>("GachaMenu");
			BattleTests.Parts(gacha, "sign", "top");
			Register("WindowIndex/GachaMenu", gacha);
			var premium = Prefab<UIPremiumGachaMenu>("PremiumGachaMenu");
			BattleTests.Parts(premium, "onceCpGachaButton", "onceTicketGachaButton", "srTicketGachaButton", "continuousGachaButton", "offerButton",
				"onceCpPriceLabel", "onceTicketPriceLabel", "srTicketPriceLabel", "continuousPriceLabel", "cpLabel", "ticketCountLabel", "srTicketCountLabel", "warehouseCountLabel", "premiumBonusLabel",
				"campaignSignObj", "premiumBonusObj", "premiumNoBonusObj", "fixednessSrObj", "selectedJobSprite", "selectedJobSubSprite", "selectedPositionSprite", "selectedPositionFontSprite", "premiumMenuWnd");
			foreach (var (button, draw) in new[] { ("onceCpGachaButton", "OnOnceDrawAtCp"), ("continuousGachaButton", "OnContinuousDraw") })
			{
				var gameButton = premium.transform.Find(button).GetComponent<GameButton>();
				gameButton.m_messageTarget = premium.gameObject;
				gameButton.m_functionName = draw;
			}
			Register("ResourceID/PremiumGachaMenu", premium);
			Register("WindowIndex/ProductionFade", Prefab<UIProductionFade>("ProductionFade"));
			var production = Prefab<UIGachaProductionController>("GachaProduction_Premium");
			BattleTests.Parts(production, "objAnimation", "cameraAnimation", "effectAnimation", "itemAnimation");
			Register("ResourceID/GachaProduction_Premium", production);
			StartGame(null, _server);

			// The gacha menu, then its premium tab as the top opens it: the draws for the player's job
			// (a warrior) at the position the menu starts on.
			GameMainObject.GoToGacha();
			((UIGachaMenu)OpenedWindow(Window.WindowIndex.GachaMenu)).OpenByType(UIGachaMenu.GachaDisplayType.PremiumGacha);
			UIPremiumGachaMenu menu = null;
			RunUntil(() => (menu = UnityEngine.Object.FindObjectsOfType<UIPremiumGachaMenu>().FirstOrDefault(m => m.IsOpen())) != null);
			Func<string, string> label = name => menu.transform.Find(name).GetComponent<UILabel>().text;
			Assert.Equal(new[] { "30", "300" }, new[] { label("onceCpPriceLabel"), label("continuousPriceLabel") });

			foreach (var (button, lot, cp) in new[] { ("onceCpGachaButton", 30510000, 370), ("continuousGachaButton", 30510010, 70) })
			{
				_server.Answers["/v1/lot/draw"] = (200, "{\"userInfo\":{" + user + ",\"cp\":" + cp + "},\"lotResult\":[],\"lotteryProbabilityUpCoefficient\":1,\"normalGold\":0,\"rareGold\":0,\"drewAt\":1}");
				RunUntil(() => menu.IsOpen() && GachaModel.Get().PremiumGachaProduction.IsCanDraw());
				menu.transform.Find(button).SendMessage("OnClick");
				ClickOk();
				RunUntil(() => UserInfoModel.Get().Cp == cp);
				Assert.Equal("{\"code\":" + lot + ",\"count\":1}", _server.Requests.Last(r => r.path == "/v1/lot/draw").body);
			}
		}

		[Fact]
		public void GuildInvitations_ArriveWithTheUserInfo_AndFillTheInvitationListOpenedThroughWindowManager()
		{
			_server.Answers["/v1/users/info"] = (200, "{\"userInfo\":{\"id\":1,\"name\":\"me\"},\"invitationGuildInfos\":[{\"id\":5,\"name\":\"Wolves\",\"masterId\":50},{\"id\":6,\"name\":\"Owls\",\"masterId\":60}],\"invitationGuildMasterInfos\":[{\"id\":50,\"name\":\"Alpha\"},{\"id\":60,\"name\":\"Hoot\"}],\"lotteryProbabilityUpCoefficient\":0}");
			_server.Answers["/v1/characters/info"] = (200, "{\"characterInfos\":[]}");
			var row = Row<UIListGuildInfo>("InvitationGuildListItem", 30);
			Set(row, "guildNameLabel", Child<UILabel>(row, "guild"));
			Set(row, "masterNameLabel", Child<UILabel>(row, "master"));
			Register("ResourceID/InvitationGuildListItem", row);
			var list = Prefab<UIInvitationGuildList>("InvitationGuildList");
			Set(list, "lineUp", Child<UILineUp>(list, "lineup"));
			Set(list, "dragPanel", Child<UIDraggablePanel>(list, "drag"));
			Register("WindowIndex/InvitationGuildList", list);
			StartGame(new GriffonDatabase());

			WindowManager.CreateAndOpen(Window.WindowIndex.InvitationGuildList);
			RunUntil(() => WindowManager.IsActiveWindow(Window.WindowIndex.InvitationGuildList) && WindowManager.GetWindow(Window.WindowIndex.InvitationGuildList) != null);
			bool done = false;
			UserInfoModel.Get().Request(user => done = true);
			RunUntil(() => done);
			UIListGuildInfo[] rows = null;
			RunUntil(() => (rows = WindowManager.GetWindow(Window.WindowIndex.InvitationGuildList).GetComponentsInChildren<UIListGuildInfo>()).Count(r => r.IsOpen()) == 2);

			Assert.Equal(new[] { "Wolves Alpha", "Owls Hoot" }, rows.Select(r => string.Join(" ", r.GetComponentsInChildren<UILabel>().Select(l => l.text))));
			Assert.Equal(new[] { 5, 6 }, rows.Select(r => r.GuildID));
		}

		[Fact]
		public void WarehouseSortButton_OpensTheSortMenuOnItsPageOnly_AndTheWarehouseKeepsThePickedSort()
		{
			var menu = Prefab<UIItemSortMenu>("ItemSortMenu");
			var pages = new[] { Child<UIWidget>(menu, "warehouse1").gameObject, null, Child<UIWidget>(menu, "synthesis1").gameObject };
			Set(menu, "pages", pages);
			var buttons = new[] { ItemSortType.HighRarity, ItemSortType.New }.Select(type => new UIItemSortMenu.SortButton { button = Child<GameButton>(pages[0].transform, type.ToString()), type = type }).ToArray();
			Set(menu, "buttons", buttons);
			Register("WindowIndex/ItemSortMenu", menu);
			StartGame(new GriffonDatabase());
			var warehouse = new GameObject("Warehouse").AddComponent<WarehouseWindow>();

			warehouse.SendMessage("OnBtnSort1", warehouse.gameObject);
			var opened = Assert.IsType<UIItemSortMenu>(OpenedWindow(Window.WindowIndex.ItemSortMenu));
			Assert.Equal(new[] { true, false }, new[] { "warehouse1", "synthesis1" }.Select(name => opened.transform.Find(name).gameObject.activeSelf));

			opened.GetComponentsInChildren<GameButton>().Single(b => b.name == "New").SendMessage("OnClick");

			Assert.False(opened.IsOpen());
			UnityEngine.Object.Destroy(warehouse.gameObject);
			EngineLoop.Step();
			Assert.Equal((int)ItemSortType.New, Config.GetGameConfig().warehouseSortType1);
		}

		// The warehouse as its prefab holds it: its list, sale parts and the detail panel of the picked item.
		static void RegisterWarehouse()
		{
			var row = Row<DetailItemListItem>("DetailItemListItem", 30);
			foreach (string sprite in new[] { "selectFilter", "selectFilterWhite", "selectIcon", "selectIconBase" }) Set(row, sprite, Child<UISprite>(row, sprite));
			foreach (string part in new[] { "buildupBonusObject", "alertObject" }) Set(row, part, Child<UIWidget>(row, part).gameObject);
			Register(null, row);
			var warehouse = Prefab<WarehouseWindow>("Warehouse");
			Set(warehouse, "listItemPrefab", row.gameObject);
			Set(warehouse, "lineUp", Child<UILineUp>(warehouse, "lineup"));
			Set(warehouse, "dragPanel", Child<UIDraggablePanel>(warehouse, "drag"));
			Set(warehouse, "pageItemMax", 3);
			foreach (string label in new[] { "totalSalePriceLable", "money", "saleCheckWindowSalePriceLabel", "saleCheckText" }) Set(warehouse, label, Child<UILabel>(warehouse, label));
			foreach (string part in new[] { "itemTotal", "saleNavigationBalloon", "totalInfo" }) Set(warehouse, part, Child<UILabel>(warehouse, part).gameObject);
			foreach (string button in new[] { "saleModeButton", "saleModeOKButton" }) Set(warehouse, button, Child<GameButton>(warehouse, button));
			foreach (string window in new[] { "totalInfoWindowBase", "saleCheckWindow" }) Set(warehouse, window, Child<WindowBase>(warehouse, window));
			Set(warehouse, "lockCheckBox", Child<BoxCollider>(warehouse, "lock"));
			Set(warehouse, "lockBackGroundSprite", Child<UISprite>(warehouse, "lockBackGround"));
			Set(warehouse, "itemDetailSalePriceLabel", Child<UILabel>(warehouse, "itemDetailSalePrice"));
			var detail = Child<ItemBasic>(warehouse, "itemDetail");
			BattleTests.Parts(detail, "m_nameLabel", "m_protectCheckBox");
			Set(warehouse, "itemDetail", detail);
			Register("WindowIndex/Warehouse", warehouse);
		}

		[Fact]
		public void WarehouseSale_SendsThePickedItems_WhichLeaveTheInventoryForTheGoldTheServerPays()
		{
			_server.Answers["/v1/users/info"] = (200, "{\"userInfo\":{\"id\":1,\"gold\":100},\"lotteryProbabilityUpCoefficient\":0}");
			_server.Answers["/v1/characters/info"] = (200, "{\"characterInfos\":[]}");
			_server.Answers["/v1/inventory/list"] = (200, "{\"itemInfos\":[{\"id\":1,\"masterItemCode\":10},{\"id\":2,\"masterItemCode\":10},{\"id\":3,\"masterItemCode\":10}]}");
			_server.Answers["/v1/inventory/sell"] = (200, "{\"salePrice\":80}");
			RegisterWarehouse();
			StartGame(new GriffonDatabase { EquipItemTable = new Dictionary<int, EquipmentItem> { { 10, new EquipmentItem { sellable = true, sale_price = 40 } } } });
			bool done = false;
			UserInfoModel.Get().Request(user => done = true);
			RunUntil(() => done);

			GameMainObject.GoToWarehouse();
			DetailItemListItem[] rows = null;
			RunUntil(() => WindowManager.GetWindow(Window.WindowIndex.Warehouse) != null && (rows = WindowManager.GetWindow(Window.WindowIndex.Warehouse).GetComponentsInChildren<DetailItemListItem>()).Count(r => r.IsOpen()) == 3);
			GameObject opened = WindowManager.GetWindow(Window.WindowIndex.Warehouse).gameObject;
			opened.SendMessage("PushSaleModeButton", opened);
			foreach (var picked in rows.Where(r => r.itemInfo.Info.Id != 2)) picked.SendMessage("OnClick");
			opened.SendMessage("PushOkInSaleMode", opened);
			opened.SendMessage("PushOkInSaleCheckWindow", opened);
			RunUntil(() => UserInfoModel.Get().Gold == 180);

			Assert.Equal("{\"item_ids\":[1,3]}", Assert.Single(_server.Requests, r => r.path == "/v1/inventory/sell").body);
			Assert.Equal(new[] { 2 }, ItemInventoryModel.Get().EquipItemList.Select(item => item.Info.Id));
			Assert.Equal("180", opened.transform.Find("money").GetComponent<UILabel>().text);
		}

		// Two of the shipped swords (5001) the server holds for the player: the second carries the shipped prefix (1) in its slot.
		const string Swords = "{\"itemInfos\":[{\"id\":1,\"masterItemCode\":5001,\"prefixSlotCount\":1,\"enhanceLevel\":1},{\"id\":2,\"masterItemCode\":5001,\"prefixSlotCount\":1,\"prefixSlot1\":1,\"prefixSlot1Level\":1,\"enhanceLevel\":1}]}";

		// From the start on the shipped data, the inventory as the item screens request it.
		PossessionItemInfo[] StartWithSwords(string inventory = Swords)
		{
			_server.Answers["/v1/inventory/list"] = (200, inventory);
			StartGame(null, _server);
			bool done = false;
			ItemInventoryModel.Get().RequestItemUpdate(result => done = true);
			RunUntil(() => done);
			return ItemInventoryModel.Get().EquipItemList.OrderBy(item => item.Info.Id).ToArray();
		}

		[Fact]
		public void Warehouse_OnTheShippedData_ThePickedItemFillsTheDetail_WhoseLockCheckboxLocksIt()
		{
			_server.Answers["/v1/inventory/list"] = (200, Swords);
			_server.Answers["/v1/inventory/lock"] = (200, "{}");
			RegisterWarehouse();
			StartGame(null, _server);

			GameMainObject.GoToWarehouse();
			DetailItemListItem[] rows = null;
			RunUntil(() => WindowManager.GetWindow(Window.WindowIndex.Warehouse) != null && (rows = WindowManager.GetWindow(Window.WindowIndex.Warehouse).GetComponentsInChildren<DetailItemListItem>()).Count(r => r.IsOpen()) == 2);
			rows.Single(r => r.itemInfo.Info.Id == 2).SendMessage("OnClick");
			Transform detail = WindowManager.GetWindow(Window.WindowIndex.Warehouse).transform.Find("itemDetail");
			Assert.Equal((true, "Tempered sword", "20"), (detail.gameObject.activeSelf, detail.Find("m_nameLabel").GetComponent<UILabel>().text, detail.parent.Find("itemDetailSalePrice").GetComponent<UILabel>().text));

			detail.SendMessage("OnActivate_Protect", true);   // as its checkbox sends it once checked
			RunUntil(() => ItemInventoryModel.Get().EquipItemList.Single(item => item.Info.Id == 2).IsProtection);

			Assert.Equal("{\"item_id\":2,\"locked\":true}", Assert.Single(_server.Requests, r => r.path == "/v1/inventory/lock").body);
			Assert.True(detail.Find("m_protectCheckBox").GetComponent<UICheckbox>().isChecked);
		}

		[Fact]
		public void SortOut_AfterABattle_ThePickedWonItemUnlocksTheSale_AndIsSoldAtTheEnd()
		{
			_server.Answers["/v1/inventory/list"] = (200, "{\"itemInfos\":[{\"id\":1,\"masterItemCode\":5001}]}");
			_server.Answers["/v1/inventory/sell"] = (200, "{\"salePrice\":20}");
			// The sort-out as its prefab holds it: one slot, the picked item's detail and the buttons of the single sale.
			var sortOut = Prefab<SortOutItemWindow>("SortOutItem");
			BattleTests.Parts(sortOut, "m_main", "m_sign");
			SortOutItemMain main = sortOut.m_main;
			BattleTests.Parts(main, "selectItemDetail", "switchTogetherBtn", "saleTogetherBtn", "saleBtn", "moveSlotAnimation");
			main.equipItemSlot = new[] { Child<EquipItemSlot>(main, "slot") };
			main.saleBtn.m_messageTarget = main.gameObject;
			main.saleBtn.m_functionName = "Btn_Sale";
			foreach (WindowBase closed in new WindowBase[] { main, sortOut.m_sign }) closed.gameObject.SetActive(false);
			Register("WindowIndex/SortOutItem", sortOut);
			StartGame(null, _server);
			// A battle, as the battle scene tells the model, in which the sword 2 is won: the inventory before and after it.
			Action update = () => { bool done = false; ItemInventoryModel.Get().RequestItemUpdate(result => done = true); RunUntil(() => done); };
			update();
			ItemInventoryModel.Get().OnBattleStart();
			_server.Answers["/v1/inventory/list"] = (200, Swords);
			ItemInventoryModel.Get().OnBattleExit();
			update();

			WindowManager.CreateAndOpen(Window.WindowIndex.SortOutItem);
			Transform opened = OpenedWindow(Window.WindowIndex.SortOutItem).transform.Find("m_main");
			opened.Find("slot").SendMessage("OnClick");
			opened.Find("saleBtn").SendMessage("OnClick");
			opened.SendMessage("Btn_Completion", opened.gameObject);
			RunUntil(() => UserInfoModel.Get().Gold == 1220);

			Assert.Equal("{\"item_ids\":[2]}", Assert.Single(_server.Requests, r => r.path == "/v1/inventory/sell").body);
			Assert.Equal(new[] { 1 }, ItemInventoryModel.Get().EquipItemList.Select(item => item.Info.Id));
		}

		[Fact]
		public void Enhance_OnTheShippedData_ThePreviewShowsTheLevelTheMaterialRaisesTheSwordTo()
		{
			PossessionItemInfo[] swords = StartWithSwords();
			var view = new GameObject("BuildupBaseItem").AddComponent<SynthesisBuildupBaseItem>();
			Set(view, "m_itemBasic", Child<ItemBasic>(view, "item"));
			var addLv = Child<UILabel>(view, "addLv");
			Set(view, "m_addLvLabel", addLv);
			EngineLoop.Step();

			ItemInventoryModel.Get().SynthesisBaseItem = swords[0];
			ItemInventoryModel.Get().Synthesis_NotifyAddMaterialItem(swords[1]);

			// The material's 300 exp takes the sword past levels 1 (100) and 2 (150).
			Assert.Equal("Lv3", addLv.text);
		}

		[Fact]
		public void PrefixGrant_OnTheShippedData_SendsTheGrant_AndTheSwordTakesThePrefixTheServerGave()
		{
			_server.Answers["/v1/prefix/grant"] = (200, "{\"itemInfo\":{\"id\":1,\"masterItemCode\":5001,\"prefixSlotCount\":1,\"prefixSlot1\":1,\"prefixSlot1Level\":1,\"enhanceLevel\":1},\"paymentGold\":100,\"goodness\":\"normal\"}");
			PossessionItemInfo[] swords = StartWithSwords();
			Assert.True(swords[1].IsCanGrantOfInPrefix(swords[0]));
			Synthesis.PrefixResultInfo result = null;
			ItemInventoryModel.Get().notify_synthesis_prefix_finish += done => result = done;
			ItemInventoryModel.Get().SynthesisPrefixBaseItem = swords[0];
			ItemInventoryModel.Get().SynthesisPrefixMaterialItem = swords[1];
			var confirm = new GameObject("SynthesisPrefixConfirm").AddComponent<UISynthesisPrefixConfirm>();
			Set(confirm, "slotInfo", Child<UISynthesisAddPrefixSlotInfo>(confirm, "slot"));
			Set(confirm, "prefixNameLabel", Child<UILabel>(confirm, "name"));
			confirm.SelectSlot = 0;
			WindowBase.OpenWnd(confirm);

			confirm.SendMessage("OnAddPrefix", confirm.gameObject);
			RunUntil(() => result != null);

			Assert.Equal("{\"base_item_id\":1,\"material_item_id\":2,\"prefix_slot\":0}", Assert.Single(_server.Requests, r => r.path == "/v1/prefix/grant").body);
			Assert.Equal((0, 1, "Sturdy"), (result.result_prefix_slot, result.result_prefix_lv, result.item.GetSlotPrefixParam(0).name));
			Assert.Equal(new[] { 1 }, ItemInventoryModel.Get().EquipItemList.Select(item => item.Info.Id));
			Assert.Equal(1100, UserInfoModel.Get().Gold);
		}

		// The warrior (7) wears the shipped warrior weapon (101, 1001) and cloth (103, 4001); the inventory also holds the shipped sword (102, 5001).
		const string Warrior = "{\"id\":7,\"userId\":42,\"jobCode\":100,\"level\":1,\"equipWeaponRight\":101,\"equipBody\":103";

		// From the start on the shipped data, the character screen as its prefab holds it, opened as the
		// equipment top menu opens it: the equipment menu and its character window, whose slots each spawn
		// the item unit, with its status detail and its multi-equip window, one row per slot.
		CharacterInfoWindow OpenCharacterScreen()
		{
			_server.Answers["/v1/characters/info"] = (200, "{\"characterInfos\":[" + Warrior + "}]}");
			_server.Answers["/v1/inventory/multi_equip"] = (200, "{\"characterInfo\":" + Warrior.Replace("101", "102") + "}}");
			var unit = Prefab<EquipmentItemUnit>("EquipmentItemUnit");
			BattleTests.Parts(unit, "underIconRoot", "button", "iconRoot", "icon", "overIconRoot", "collectStatus", "lostIconObj", "statusSprite", "physicsLabel", "magicLabel", "overlayLabel");
			Register(null, unit);
			var menu = Prefab<EquipmentMenu>("EquipmentMenu");
			var info = Child<CharacterInfoWindow>(menu, "CharacterInfo");
			Set(menu, "m_characterInfo", info);
			foreach (var (slots, count) in new[] { ("RightHand", 4), ("LeftHand", 4), ("Head", 4), ("Body", 4), ("Leg", 4), ("Line1", 4), ("Line2", 3), ("Line3", 4), ("Line4", 3) })
				Set(info, "equipmentItems" + slots, Enumerable.Range(0, count).Select(i => { var slot = Child<EquipmentItemDummy>(info, slots + i); Set(slot, "prefab", unit.gameObject); return slot; }).ToArray());
			BattleTests.Parts(info, "m_statusDetail", "itemListAnim", "filterItemList", "subEquipmentFilter", "supportItemListAnim", "supportWindow", "filterSupportItemList", "m_viewModelParent", "m_snapshotCamera", "multiEquipmentWnd");
			var status = info.GetComponentInChildren<StatusDetail>(true);
			BattleTests.Parts(status, "levelLabel", "jobIcon", "battlePowerParam", "warPotentialParam", "atkParam", "matkParam", "defParam", "mdefParam", "dexParam", "agiParam", "expGauge");
			foreach (var param in status.GetComponentsInChildren<StatusDetailParameter>(true)) BattleTests.Parts(param, "label", "upArrow", "downArrow");
			BattleTests.Parts(status.GetComponentInChildren<UIJobIcon>(true), "icon");
			BattleTests.Parts(status.GetComponentInChildren<StatusDetailExpGauge>(true), "m_expLabel", "m_gaugeBGSprite", "m_gaugeSprite");
			var multi = info.GetComponentInChildren<EquipmentMultiConfirm>(true);
			Set(multi, "items", ItemInventoryModel.MultiEquipPositions.Select(pos => { var row = Child<EquipmentMultiItem>(multi, pos.ToString()); BattleTests.Parts(row, "itemRoot", "blinkAnimRoot", "icon"); return row; }).ToArray());
			Register("WindowIndex/EquipmentMenu", menu);
			Register("ResourceID/ItemIcon", Prefab<ItemIcon>("ItemIcon"));
			StartWithSwords("{\"itemInfos\":[{\"id\":101,\"masterItemCode\":1001,\"enhanceLevel\":1},{\"id\":102,\"masterItemCode\":5001,\"prefixSlotCount\":1,\"enhanceLevel\":1},{\"id\":103,\"masterItemCode\":4001,\"enhanceLevel\":1}]}");

			WindowManager.CreateAndOpen(Window.WindowIndex.EquipmentMenu);
			var screen = OpenedWindow(Window.WindowIndex.EquipmentMenu).GetComponentInChildren<CharacterInfoWindow>();
			EngineLoop.Step();   // a frame before the first tap: the screen's Start listens to the model
			return screen;
		}

		// The item the character screen shows in its right hand, and the attack its status shows.
		static (int, string) RightHandAndAttack(CharacterInfoWindow screen)
		{
			PossessionItemInfo item = screen.transform.Find("RightHand0").GetComponent<EquipmentItemDummy>().ItemUnit.ItemInfo;
			return (item == null ? 0 : item.Info.Id, screen.transform.Find("m_statusDetail/atkParam/label").GetComponent<UILabel>().text);
		}

		[Fact]
		public void MultiEquip_FromTheStart_TheSwordPickedForTheRightHandIsSentWithTheOtherSlots_AndTheScreenShowsTheAnswer()
		{
			CharacterInfoWindow screen = OpenCharacterScreen();
			string attack = RightHandAndAttack(screen).Item2;
			screen.SendMessage("MultiBtn_Click");
			var multi = screen.GetComponentInChildren<EquipmentMultiConfirm>();

			// As the equipment list's pick and the comparing window's equip button do.
			ItemInventoryModel.SelectedItem = ItemInventoryModel.Get().EquipItemList.Single(item => item.Info.Id == 102);
			ItemInventoryModel.Get().RequestEquip(EQUIPPED_POSITION.WEAPON_RIGHT);
			string compared = screen.transform.Find("m_statusDetail/atkParam/label").GetComponent<UILabel>().text;
			Assert.NotEqual(attack, compared);
			multi.SendMessage("OnOK");
			RunUntil(() => !multi.IsOpen());

			Assert.Equal("{\"weapon_right\":102,\"body\":103}", Assert.Single(_server.Requests, r => r.path == "/v1/inventory/multi_equip").body);
			Assert.Equal((102, compared), RightHandAndAttack(screen));
		}

		[Fact]
		public void RecommendedEquipment_FromTheStart_RecommendsTheShippedSwordForTheRightHand_AndTheScreenShowsTheAnswer()
		{
			var confirm = Prefab<EquipmentRecommendConfirm>("EquipmentRecommendConfirm");
			Set(confirm, "items", ItemInventoryModel.MultiEquipPositions.Take(20).Select(pos =>
			{
				var row = Child<EquipmentRecommendItem>(confirm, pos.ToString());
				BattleTests.Parts(row, "itemRoot", "blinkAnimRoot", "icon");
				return row;
			}).ToArray());
			Register("WindowIndex/EquipmentRecommendConfirm", confirm);
			CharacterInfoWindow screen = OpenCharacterScreen();
			bool recommended = false;
			ItemInventoryModel.Get().NotifyEquippedRecommendedItems += () => recommended = true;

			screen.SendMessage("RecommendBtn_Click");
			var opened = OpenedWindow(Window.WindowIndex.EquipmentRecommendConfirm);
			// The right hand's row shows the sword it recommends; the status compares with it.
			Assert.Equal(new[] { "WEAPON_RIGHT" }, opened.GetComponentsInChildren<EquipmentRecommendItem>().Where(row => row.transform.Find("itemRoot").gameObject.activeSelf).Select(row => row.name));
			string compared = screen.transform.Find("m_statusDetail/atkParam/label").GetComponent<UILabel>().text;
			opened.SendMessage("OnOK");
			RunUntil(() => recommended);

			Assert.Equal("{\"weapon_right\":102,\"body\":103}", Assert.Single(_server.Requests, r => r.path == "/v1/inventory/multi_equip").body);
			Assert.Equal((102, compared), RightHandAndAttack(screen));
		}

		[Fact]
		public void PrefixEffects_OnTheShippedData_ListThePrefixWithItsSumOverTheEquippedSword()
		{
			_server.Answers["/v1/characters/info"] = (200, "{\"characterInfos\":[{\"id\":7,\"userId\":42,\"jobCode\":100,\"equipWeaponRight\":2,\"equipWeaponLeft\":1}]}");
			// The capability detail as its prefab holds it: the tab buttons, and the effects tab with its rows.
			var root = Prefab<EquipmentCapabilityDetailRoot>("EquipmentCapabilityDetailRoot");
			BattleTests.Parts(root, "basicParamButton", "prefixListButton", "prefixEffectButton");
			Register("WindowIndex/EquipmentCapabilityDetailRoot", root);
			var row = Prefab<EquipmentPrefixEffectItem>("EquipmentPrefixEffectItem");
			row.gameObject.AddComponent<UILineUpItem>();
			BattleTests.Parts(row, "iconSprite", "prefixNameLabel", "effectDescLeftLabel", "effectDescRightLabel", "background");
			Register(null, row);
			var effects = Prefab<EquipmentPrefixEffects>("EquipmentPrefixEffects");
			BattleTests.Parts(effects, "attribute", "itemRoot");
			Set(effects, "itemPrefab", row.gameObject);
			Register("WindowIndex/EquipmentPrefixEffects", effects);
			// Both swords in hand, the first with the prefix at level 2.
			StartWithSwords(Swords.Replace("\"prefixSlotCount\":1,\"enhanceLevel\"", "\"prefixSlotCount\":1,\"prefixSlot1\":1,\"prefixSlot1Level\":2,\"enhanceLevel\""));

			// As the character screen's ability button opens it, then its effects tab.
			WindowManager.PerformedToCreateAndWindow<EquipmentCapabilityDetailRoot>(window => window.Open(), Window.WindowIndex.EquipmentCapabilityDetailRoot);
			OpenedWindow(Window.WindowIndex.EquipmentCapabilityDetailRoot).SendMessage("OnClickPrefixEffect");
			EquipmentPrefixEffectItem shown = OpenedWindow(Window.WindowIndex.EquipmentPrefixEffects).GetComponentInChildren<EquipmentPrefixEffectItem>();

			Assert.Equal((true, "Sturdy", "ATK", "+3"), (shown.IsEquipped, shown.transform.Find("prefixNameLabel").GetComponent<UILabel>().text, shown.transform.Find("effectDescLeftLabel").GetComponent<UILabel>().text, shown.transform.Find("effectDescRightLabel").GetComponent<UILabel>().text));
		}

		[Fact]
		public void FriendList_ShowsTheServersFriendsAPageAtATime_AndTheSearchKeepsThoseWhoseNameStartsWithIt()
		{
			_server.Answers["/v1/friends/list"] = (200, "{\"friendInfos\":[{\"id\":1,\"name\":\"Alice\"},{\"id\":2,\"name\":\"Bob\"},{\"id\":3,\"name\":\"Alan\"},{\"id\":4,\"name\":\"Cleo\"}]}");
			var row = Row<UIFriendMemberListItem>("FriendMemberListItem", 30);
			foreach (string label in new[] { "nameLabel", "totalPowerLabel", "potentialLabel", "stateLabel", "commentLabel" }) Set(row, label, Child<UILabel>(row, label));
			Set(row, "memberFace", Child<UIMemberFace>(row, "face"));
			Set(row, "allianceImageSprite", Child<UISprite>(row, "alliance"));
			var job = Child<UIJobIcon>(row, "job");
			Set(job, "icon", Child<UISprite>(job, "icon"));
			Set(row, "jobIcon", job);
			Register("ResourceID/FriendMemberListItem", row);
			StartGame(new GriffonDatabase());

			var list = new GameObject("FriendMemberList").AddComponent<UIFriendMemberList>();
			list.gameObject.SetActive(false);
			var lineUp = Child<UILineUp>(list, "lineup");
			lineUp.m_maxPerLine = 1;
			Set(list, "lineUp", lineUp);
			Set(list, "dragPanel", Child<UIDraggablePanel>(list, "drag"));
			Set(list, "requestCountText", Child<UITextFrame>(list, "requests"));
			var search = Child<UIInput>(list, "search");
			Set(list, "searchNameInput", search);
			Set(list, "pageItemMax", 3);
			WindowBase.OpenWnd(list);
			Func<string[]> shown = () => lineUp.GetComponentsInChildren<UIFriendMemberListItem>().Where(r => r.IsOpen()).OrderByDescending(r => r.transform.localPosition.y).Select(r => r.UserName).ToArray();
			RunUntil(() => shown().Length == 3);

			Assert.Equal(new[] { "Alice", "Bob", "Alan" }, shown());
			search.text = "Al";
			list.SendMessage("OnSearch", search.gameObject);
			Assert.Equal(new[] { "Alice", "Alan" }, shown());
		}

		// The character select window as its prefab holds it: three slots, each with its labels and face.
		static void RegisterCharacterSelect()
		{
			var select = Prefab<CharacterSelectWindow>("CharacterSelect");
			Set(select, "deleteWindow", Child<CharacterDeleteWindow>(select, "delete"));
			Set(select, "deleteModeButton", Child<GameButton>(select, "deleteMode"));
			Set(select, "deleteModeLabel", Child<UILabel>(select, "deleteModeLabel"));
			Set(select, "leaderSelectWindow", Child<WindowBase>(select, "leader"));
			Set(select, "CPRoot", Child<UIWidget>(select, "cp").gameObject);
			Set(select, "CPLabel", Child<UILabel>(select, "cpLabel"));
			Set(select, "selectItemList", Enumerable.Range(1, 3).Select(i =>
			{
				var item = Child<UICharacterSelectItem>(select, "slot" + i);
				foreach (string label in new[] { "characterNameLabel", "characterLevelLabel", "characterWarPotentialLabel" }) Set(item, label, Child<UILabel>(item, label));
				foreach (string root in new[] { "collectParts", "filterRoot", "expireRoot" }) Set(item, root, Child<UIWidget>(item, root).gameObject);
				Set(item, "jobNameSprite", Child<UISprite>(item, "job"));
				var face = Child<UIAvatarFace>(item, "face");
				Set(face, "sprite", Child<UISprite>(face, "sprite"));
				Set(face, "sourceAtlas", face.gameObject.AddComponent<UIAtlas>());
				Set(face, "sourcesMaterial", new Material((Shader)null));
				Set(item, "avatarFace", face);
				Set(item, "selectButton", Child<GameButton>(item, "select"));
				return item;
			}).ToArray());
			Register("WindowIndex/CharacterSelect", select);
		}

		[Fact]
		public void GuildMemberList_AsksTheServerForTheGuildsMembers_AndShowsThemByTotalPower()
		{
			_server.Answers["/v1/users/info"] = (200, "{\"userInfo\":{\"id\":1,\"guildId\":3,\"guildJoinedState\":1},\"lotteryProbabilityUpCoefficient\":0}");
			_server.Answers["/v1/characters/info"] = (200, "{\"characterInfos\":[]}");
			_server.Answers["/v1/guilds/members"] = (200, "{\"memberInfos\":[{\"id\":1,\"name\":\"me\",\"totalPower\":10},{\"id\":5,\"name\":\"Wolf\",\"totalPower\":50}]}");
			var row = Row<UIGuildMemberListItem>("GuildMemberListItem", 30);
			foreach (string label in new[] { "rankLabel", "nameLabel", "postLabel", "contributionValuesLabel", "totalPowerLabel", "stateLabel", "potentialLabel" }) Set(row, label, Child<UILabel>(row, label));
			Set(row, "rankSprite", Child<UISprite>(row, "rank"));
			Set(row, "memberFace", Child<UIMemberFace>(row, "face"));
			var job = Child<UIJobIcon>(row, "job");
			Set(job, "icon", Child<UISprite>(job, "icon"));
			Set(row, "jobIcon", job);
			Register("ResourceID/GuildMemberListItem", row);
			StartGame(new GriffonDatabase());
			bool done = false;
			UserInfoModel.Get().Request(user => done = true);
			RunUntil(() => done);

			var list = new GameObject("GuildMemberList").AddComponent<UIGuildMemberList>();
			list.gameObject.SetActive(false);
			var lineUp = Child<UILineUp>(list, "lineup");
			lineUp.m_maxPerLine = 1;
			Set(list, "lineUp", lineUp);
			Set(list, "dragPanel", Child<UIDraggablePanel>(list, "drag"));
			Set(list, "pageBtns", new GameButton[0]);
			Set(list, "titleLabel", Child<UILabel>(list, "title"));
			WindowBase.OpenWnd(list);
			Func<string[]> shown = () => lineUp.GetComponentsInChildren<UIGuildMemberListItem>().Where(r => r.IsOpen()).OrderByDescending(r => r.transform.localPosition.y).Select(r => r.UserName).ToArray();
			RunUntil(() => shown().Length == 2);

			Assert.Equal(new[] { "Wolf", "me" }, shown());
		}

		[Fact]
		public void GuildMenu_OfAPlayerInNoGuild_PlaysTheShippedJoinDrama_AndOpensOnTheGuildTheServerMatches()
		{
			_server.Answers["/v1/users/info"] = (200, "{\"userInfo\":{\"id\":1,\"characterIds\":[7],\"selectedCharacterId\":7},\"lotteryProbabilityUpCoefficient\":0}");
			_server.Answers["/v1/characters/info"] = (200, "{\"characterInfos\":[{\"id\":7,\"slot\":1,\"jobCode\":100,\"level\":1}]}");
			_server.Answers["/v1/users/answer_enquete"] = (200, "{}");
			_server.Answers["/v1/guilds/match"] = (200, "{\"userInfo\":{\"id\":1,\"characterIds\":[7],\"selectedCharacterId\":7,\"guildId\":3,\"guildJoinedState\":1},\"guildInfo\":{\"id\":3,\"name\":\"Wolves\",\"masterId\":50},\"masterInfo\":{\"id\":50,\"name\":\"Alpha\"}}");
			var drama = Prefab<UICharacterDrama>("CharacterDrama");
			BattleTests.Parts(drama, "colliderParent", "leftCharacter", "rightCharacter", "filterSprite", "pleaseTapObject", "productionSkipObject");
			Register("WindowIndex/CharacterDrama", drama);
			var question = Prefab<UICommonSelectList>("CharacterDramaQuestion");
			BattleTests.Parts(question, "lineUp", "dragPanel");
			Register("ResourceID/CharacterDramaQuestion", question);
			var answer = Row<UICommonSelectListButton>("CommonFrontSelectListButton", 30);
			Set(answer, "buttonLabel", Child<UILabel>(answer, "label"));
			var button = answer.gameObject.AddComponent<GameButton>();
			button.m_messageTarget = answer.gameObject;
			button.m_functionName = "OnSelectItem";
			Register("ResourceID/CommonFrontSelectListButton", answer);
			var questionnaire = Prefab<UIGuildQuestionnaire>("GuildQuestionnaire");
			BattleTests.Parts(questionnaire, "questionBoard", "searchGuild", "searchGuildList");
			Register("WindowIndex/GuildQuestionnaire", questionnaire);
			var menu = Prefab<UIGuildMenu>("GuildMenu");
			BattleTests.Parts(menu, "guildTop", "guildSign", "guildNameLabel", "guildMemberNumLabel");
			Register("WindowIndex/GuildMenu", menu);
			StartGame(null, _server);
			_server.Requests.Clear();

			// The join drama asks first; its third answer goes on into the guild questionnaire, which
			// answers the survey with its defaults and asks the server for a guild.
			GameMainObject.GoToGuild(null);
			UICommonSelectListButton[] answers = null;
			RunUntil(() => (answers = UnityEngine.Object.FindObjectsOfType<UICommonSelectListButton>().Where(a => a.IsOpen() && a.Index != 0).ToArray()).Length == 3);
			answers.Single(a => a.Index == 3).SendMessage("OnClick");
			RunUntil(() => WindowManager.IsActiveWindow(Window.WindowIndex.GuildMenu) && WindowManager.GetWindow(Window.WindowIndex.GuildMenu).IsOpen());

			Assert.Equal(new[] { "/v1/users/answer_enquete", "/v1/guilds/match" }, _server.Requests.Select(r => r.path));
			Assert.Equal("Wolves", WindowManager.GetWindow(Window.WindowIndex.GuildMenu).transform.Find("guildNameLabel").GetComponent<UILabel>().text);
		}

		[Fact]
		public void GuildBoardComment_NotYetLikedByThePlayer_ShowsItsLikeButton()
		{
			var row = new GameObject("GuildBoardCommentListItem").AddComponent<UIGuildBoardCommentListItem>();
			BattleTests.Parts(row, "commentLabel", "likeButton");

			row.SetItem(new GuildBoardCommentModelInfo(new CommentInfo { Id = 1, BoardId = 2, Body = "hello" }, 1));

			Assert.True(row.transform.Find("likeButton").gameObject.activeSelf);
		}

		[Fact]
		public void MailBoxRow_DeletesTheMailWhoseDeleteWasConfirmed_ThoughTheListRebindsTheRowMeanwhile()
		{
			_server.Answers["/v1/mails/remove_received_mails"] = (200, "{\"receivedMailInfos\":[]}");
			RegisterCommonDialog();
			StartGame(new GriffonDatabase());
			var row = new GameObject("MailBoxListItem").AddComponent<UIMailBoxListItem>();
			BattleTests.Parts(row, "destinationLabel", "timeLabel", "titleLabel", "deleteButton", "receiveButton", "receiveButtonLabel", "equipItemIconRoot", "stackItemIconRoot",
				"protectedIcon", "mailIcon", "presentIcon", "replyIcon", "cpIcon", "goldIcon", "presentNameLabel");
			var mails = MailModel.Get().SelectReceivedMailModel;
			foreach (int id in new[] { 5, 6 }) mails.AddReceivedMailInfo(new ReceivedMailInfo { Id = id });
			row.SetInfo(mails.FindMailInfo(5));

			row.SendMessage("OnMailDelete", row.gameObject);   // as its delete button sends it
			row.SetInfo(mails.FindMailInfo(6));
			ClickOk();
			RunUntil(() => _server.Requests.Any(r => r.path == "/v1/mails/remove_received_mails"));

			Assert.Contains("[5]", _server.Requests.Single(r => r.path == "/v1/mails/remove_received_mails").body);
		}

		[Fact]
		public void ChatLobbyAuth_ReachesTheRoomServer_WithTheSessionAndAnEmptyRoomToken()
		{
			int port = ActionProtocolTests.FreePort();
			var dispatcher = new DispatcherServer();
			auth_param? auth = null;
			dispatcher.response_auth_param += (major, minor, sent) => auth = sent;
			StartGame(new GriffonDatabase());
			AccountModel.Get().SessionToken = "ses-1";
			using (new Listener(new IPEndPoint(IPAddress.Loopback, port), con =>
			{
				con.StartReceive(e => { }, dispatcher.Call);
				new SenderServer(con).request_auth_param(210, 1, 9);
				con.SendQueueFunction();
			}))
			{
				// As ChatRoomScene.ConnectAndAuth connects to the lobby channel the server picked.
				NetworkManager.GetInstance().isChatConnect = true;
				Assert.True(NetworkManager.GetInstance().ConnectServer("127.0.0.1", port));
				RunUntil(() => auth != null);
				NetworkManager.GetInstance().DisconnectServer();
			}

			Assert.Equal(("", "ses-1", ""), (auth.Value.roomtoken, auth.Value.charactertoken, auth.Value.passcode));
		}

		[Fact]
		public void SimpleCharacterMake_OnTheShippedData_CreatesTheCharacterInTheChosenSlotAndPlaysIt_AndTheSelectWindowListsIt()
		{
			_server.Answers["/v1/characters/create"] = (200, "{\"characterId\":42}");
			_server.Answers["/v1/characters/select"] = (200, "{}");
			_server.Answers["/v1/quests/infos"] = (200, "{\"questInfos\":[]}");
			_server.Answers["/v1/characters/skill_info"] = (200, "{\"skillInfos\":[]}");
			_server.Answers["/v1/skills/learn"] = (200, "{\"skillInfo\":{\"characterId\":42,\"masterSkillCode\":100101,\"masterSkillLevel\":1}}");
			RegisterCommonDialog();
			RegisterCharacterSelect();
			var make = Prefab<UISimpleCharacterMake>("SimpleCharacterMake");
			Set(make, "viewModelParent", Child<UIWidget>(make, "view").gameObject);
			Register("WindowIndex/SimpleCharacterMake", make);
			_server.Answers["/v1/characters/info"] = (200, "{\"characterInfos\":[]}");   // a newcomer logs in
			StartGame(null, _server);
			_server.Requests.Clear();
			_server.Answers["/v1/users/info"] = (200, "{\"userInfo\":{\"id\":1,\"name\":\"me\",\"selectedCharacterId\":42},\"lotteryProbabilityUpCoefficient\":0}");
			_server.Answers["/v1/characters/info"] = (200, "{\"characterInfos\":[{\"id\":42,\"slot\":2,\"name\":\"Player2\",\"jobCode\":100,\"level\":1}]}");
			UserInfoModel.Get().CharacterMakeSlot = 2;

			WindowManager.CreateAndOpen(Window.WindowIndex.SimpleCharacterMake);
			RunUntil(() => WindowManager.GetWindow(Window.WindowIndex.SimpleCharacterMake) != null);
			WindowManager.GetWindow(Window.WindowIndex.SimpleCharacterMake).SendMessage("OnFemaleButton");
			EngineLoop.Run(3);
			Assert.Empty(_server.Requests);
			ClickOk();
			RunUntil(() => UserInfoModel.Get().SelectedCharacterId == 42);

			RunUntil(() => _server.Requests.Count >= 5);
			Assert.Equal(new[] { "/v1/characters/create", "/v1/characters/select", "/v1/users/info", "/v1/characters/info", "/v1/characters/skill_info" }, _server.Requests.Take(5).Select(r => r.path));
			Assert.Matches("\"gender\":1,\"slot\":2", _server.Requests[0].body);
			// The shipped default name (1,10), followed by the slot.
			Assert.Contains("\"name\":\"" + StringTableHelper.GetStringData(1, 10) + "2\"", _server.Requests[0].body);
			Assert.DoesNotContain("not found", _server.Requests[0].body);
			Assert.Equal(2, UserInfoModel.Get().GetSelectedCharacter().Slot);
			Assert.False(WindowManager.GetWindow(Window.WindowIndex.CommonDialog).IsOpen());
			// The make goes on into the opening story: its quest's story script takes over.
			RunUntil(() => UnityEngine.Object.FindObjectOfType<EVT_TUTORIAL_GRIFFON>() != null);
			// The made character's skill tree, as the skill window builds it, stands on the skills the
			// make fetched, and learns its shipped first skill.
			SkillTreeBuildModel tree = SkillTreeBuildModel.Myself;
			tree.Refresh();
			BuildupSkillNode skill = tree.GetRootSkill(SkillTreeNode.AncestryType.Normal);
			LearntSkillModel.Myself.RequestLevelup(skill.masterSkillCode, 1, null, null);
			RunUntil(() => skill.IsLearnt);
			SkillTreeBuildModel.DeleteMyself();   // as the title scene does on the way back to the select window

			WindowManager.CreateAndOpen(Window.WindowIndex.CharacterSelect);
			var slots = OpenedWindow(Window.WindowIndex.CharacterSelect).GetComponentsInChildren<UICharacterSelectItem>();
			Assert.Equal(new[] { false, true, false }, slots.Select(slot => slot.IsCreatedCharacter));
			Assert.Equal(new[] { "Player2", "Lv1" }, slots[1].GetComponentsInChildren<UILabel>().Take(2).Select(l => l.text));
			// The made character's model and the select window read the shipped tables without a fault.
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
		}

		[Fact]
		public void QuestMenu_OpenedFromTheStandbyRoom_ShowsTheQuestListWithTheOrderListOnItsAnimatedChild_AndARowOpensItsDetail()
		{
			// The quest menu as its prefab holds it: the scene and its three screens, each a child; the
			// quest list opens by playing its body's clip, and the body holds the order list.
			_server.Answers["/v1/quests/infos"] = (200, "{\"questInfos\":[{\"id\":1,\"masterQuestCode\":1},{\"id\":2,\"masterQuestCode\":2}]}");
			_server.Answers["/v1/rooms/search/"] = (200, "{\"roomInfos\":[]}");
			var menu = Prefab<QuestScene>("QuestMenu");
			var list = Child<QuestList>(menu, "QuestList");
			var body = Child<Animation>(list, "body");
			list.m_animTarget = body;
			list.m_openAnimClipName = "open";
			var orders = Child<OrdersQuestList>(body, "orders");
			Set(orders, "_listRoot", Child<UILineUp>(orders, "lineup"));
			Set(orders, "_listItemMax", 2);
			Set(orders, "_listItemPrefab", BattleTests.QuestCard().gameObject);
			Set(list, "ordersList", orders);
			Set(list, "bgSprite", Child<UISprite>(body, "bg"));
			BattleTests.Parts(list, "areaIcon", "completeGauge", "collectAttributes", "attributeSprite", "antiAttributeLineup");
			Set(list, "antiAttributeIcons", new GameObject[7]);
			BattleTests.Parts(list.GetComponentInChildren<UIQuestAreaIcon>(true), "areaIconSprite");
			Set(menu, "questListInstance", list.gameObject);
			Set(menu, "campaignQuestListInstance", Child<CampaignQuestList>(menu, "CampaignQuestList").gameObject);
			Set(menu, "_areaSceneInstance", Child<AreaMapScene>(menu, "AreaMapScene").gameObject);
			Register("WindowIndex/QuestMenu", menu);
			// The quest detail: its texts, four reward slots and the completion part.
			var detail = Prefab<UIQuestDetail>("QuestDetail");
			BattleTests.Parts(detail, "titleLabel", "clientNameLabel", "descriptionLabel", "questTypeLabel", "collectComplete", "collectStamina", "costStaminaLabel", "rewardLineup", "rewardGoldLabel",
				"collectCampaign", "collectCampaignBonus", "eventQuestIcon", "guildQuestIcon");
			Set(detail, "displayTypeObjects", new GameObject[0]);
			Set(detail, "rewardItems", Enumerable.Range(0, 4).Select(i => Child<UIQuestDetailRewardItem>(detail, "reward" + i)).ToArray());
			foreach (var reward in detail.GetComponentsInChildren<UIQuestDetailRewardItem>(true)) { reward.gameObject.AddComponent<UILineUpItem>(); BattleTests.Parts(reward, "nameLabel", "countLabel"); }
			var complete = detail.GetComponentInChildren<UIQuestDetailComplete>(true);
			BattleTests.Parts(complete, "collectCompleteRate", "completeRateLabel", "rankSprite", "collectRankComplete", "starMob1", "starMob2", "starMob3");
			foreach (var star in complete.GetComponentsInChildren<UIQuestDetailStarMob>(true))
			{
				BattleTests.Parts(star, "frameSprite", "icon", "collectEmpty", "collectCompleted", "collectHint");
				var icon = star.GetComponentInChildren<UIMonsterIcon>(true);
				BattleTests.Parts(icon, "sprite");
				Set(icon, "sourceAtlas", icon.gameObject.AddComponent<UIAtlas>());
				Set(icon, "sourcesMaterial", new Material((Shader)null));
			}
			Set(complete, "completeRewardItems", Enumerable.Range(0, 2).Select(i => { var r = Child<UIQuestDetailRewardItem>(complete, "reward" + i); BattleTests.Parts(r, "nameLabel", "countLabel"); return r; }).ToArray());
			Register("WindowIndex/QuestDetail", detail);
			StartGame(null, _server);

			// As the standby room's quest button opens it.
			WindowManager.PerformedToCreateAndWindow<QuestScene>(window =>
			{
				QuestManager.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.FROM_STANDBYROOM;
				WindowBase.OpenWnd(window);
			}, Window.WindowIndex.QuestMenu);
			RunUntil(() => QuestScene.GetInstance() != null && QuestScene.GetInstance().questList != null && QuestScene.GetInstance().questList.IsOpen());

			Assert.True(QuestScene.GetInstance().questList.GetComponentInChildren<OrdersQuestList>(true).gameObject.activeInHierarchy);
			// The shipped area's quests, a row each; the plain quest's row opens its detail.
			OrdersListItem[] rows = null;
			RunUntil(() => (rows = QuestScene.GetInstance().questList.GetComponentsInChildren<OrdersListItem>()).Length == 2);
			Assert.Equal(new[] { "Opening", "First quest" }, rows.Select(r => r.transform.Find("nameLabel").GetComponent<UILabel>().text));
			rows[1].BtnClick();
			var opened = Assert.IsType<UIQuestDetail>(OpenedWindow(Window.WindowIndex.QuestDetail));
			Assert.Equal("First quest", opened.transform.Find("titleLabel").GetComponent<UILabel>().text);
			// Its rewards (read after the completion part and the reward slots) and no fault on the way.
			Assert.Equal("100", opened.transform.Find("rewardGoldLabel").GetComponent<UILabel>().text);
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
		}

		[Fact]
		public void QuestMenu_OnTheShippedData_RefusesTheLockedNormalTabOfTheAreaMapWithItsDialog()
		{
			// The quest menu's area map as its prefab holds it: the map block and area marker prefabs, the tabs.
			_server.Answers["/v1/quests/infos"] = (200, "{\"questInfos\":[]}");
			RegisterCommonDialog();
			var location = Prefab<AreaLocation>("AreaLocation");
			BattleTests.Parts(location, "rootObject");
			Register(null, location);
			var block = Prefab<AreaMapBlock>("AreaMapBlock");
			BattleTests.Parts(block, "_bgSprite", "_rootLocation", "backgroundRoot");
			Set(block, "_locationPrefab", location.gameObject);
			Register(null, block);
			var menu = Prefab<QuestScene>("QuestMenu");
			var map = Child<AreaMapScene>(menu, "AreaMapScene");
			BattleTests.Parts(map, "_rootMapBlock", "_specialQuestMenuRoot", "_specialQuestLineup", "noneButton", "easyTab", "normalTab", "hardTab", "roadRoot");
			foreach (string tab in new[] { "easyTab", "normalTab", "hardTab" }) BattleTests.Parts(map.transform.Find(tab).GetComponent<GriffonBehaviour>(), "button", "grayName", "lockIcon");
			map.transform.Find("normalTab/lockIcon").GetComponent<UISprite>().enabled = false;
			Set(map, "_mapBlockPrefab", block.gameObject);
			Set(menu, "_areaSceneInstance", map.gameObject);
			Set(menu, "questListInstance", Child<QuestList>(menu, "QuestList").gameObject);
			Set(menu, "campaignQuestListInstance", Child<CampaignQuestList>(menu, "CampaignQuestList").gameObject);
			Register("WindowIndex/QuestMenu", menu);
			StartGame(null, _server);

			WindowManager.PerformedToCreateAndWindow<QuestScene>(window =>
			{
				QuestManager.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.NORMAL;
				WindowBase.OpenWnd(window);
			}, Window.WindowIndex.QuestMenu);
			RunUntil(() => QuestScene.GetInstance() != null && QuestScene.GetInstance()._areaScene != null && QuestScene.GetInstance()._areaScene.transform.Find("normalTab/lockIcon").GetComponent<UISprite>().enabled);
			QuestScene.GetInstance()._areaScene.SendMessage("OnClickDifficultyNormal");   // as the tab's button sends it

			// The shipped NORMAL quest's parent, the EASY first quest, is not cleared: the tab stays shut and says so.
			Assert.StartsWith("Clear First quest (Easy) in ", OpenedWindow(Window.WindowIndex.CommonDialog).transform.Find("m_mainTextLabel").GetComponent<UILabel>().text);
		}

		[Fact]
		public void FlashNews_IsFetchedAndShownAsTheFirstLoginCompletes_NotOnlyAtTheRepeat()
		{
			_server.Answers["/v1/common/flashnews"] = (200, "{\"flashnewsInfos\":[{\"headline\":\"Maintenance at noon\"}]}");
			var news = Prefab<UIFlashNews>("FlashNews");
			BattleTests.Parts(news, "newsLabel", "frameSprite");
			Register("WindowIndex/FlashNews", news);
			StartGame(new GriffonDatabase());
			var watcher = new GameObject("FlashNewsWatcher").AddComponent<FlashNewsWatcher>();
			UIFlashNews window = null;
			RunUntil(() => (window = watcher.GetComponentInChildren<UIFlashNews>(true)) != null);

			AccountModel.Get().OnLogin();                // as the login's end raises OnLoginComplete

			// The repeat comes every 300 s; the budget here is 50 s.
			RunUntil(() => window.IsOpen());
			Assert.Equal("Maintenance at noon", window.GetComponentInChildren<UILabel>().text);
			Assert.Single(_server.Requests, r => r.path == "/v1/common/flashnews");
		}

		[Fact]
		public void FirstDownloadPanels_ClickShowsOnlyTheNextPanel_SkippingAnEmptySlot()
		{
			var root = new GameObject("FirstDownload");
			var panels = new[] { new GameObject("p0"), null, new GameObject("p2") };
			panels[2].SetActive(false);
			var control = root.AddComponent<UIDownloadFirstItemControl>();
			Set(control, "FirstDonwloadInfoObjects", panels);
			EngineLoop.Step();

			root.SendMessage("OnClick");
			root.SendMessage("OnClick");
			EngineLoop.Run(2);                       // the fixed steps apply the switch

			Assert.False(panels[0].activeSelf);
			Assert.True(panels[2].activeSelf);
		}

		[Fact]
		public void AnchorHelper_LinksTheCameraOfItsNameOnceThatCameraExists()
		{
			var go = new GameObject("Anchor");
			var anchor = go.AddComponent<UIAnchor>();
			var helper = go.AddComponent<AnchorHelper>();
			Set(helper, "m_cameraName", "UICamera");
			new GameObject("Main Camera").AddComponent<Camera>();
			var uiCamera = new GameObject("UICamera").AddComponent<Camera>();

			EngineLoop.Step();

			Assert.Same(uiCamera, anchor.uiCamera);
		}

		[Fact]
		public void VirtualButton_FiresOnceAPress_AndToggleAndRadioStayCheckedPastTheRelease()
		{
			int downs = 0, ups = 0;
			VirtualButton Button(VirtualButton.ButtonType type)
			{
				var button = new GameObject(type.ToString()).AddComponent<VirtualButton>();
				button.m_ButtonType = type;
				button.m_OnPressCallback = b => downs++;
				button.m_OnReleaseCallback = b => ups++;
				return button;
			}

			var plain = Button(VirtualButton.ButtonType.Default);
			plain.ButtonPress(); plain.ButtonPress(); plain.ButtonRelease();   // as Update drives a held touch
			Assert.Equal((1, 1), (downs, ups));

			var toggle = Button(VirtualButton.ButtonType.Toggle);
			toggle.ButtonPress(); toggle.ButtonRelease();
			Assert.True(toggle.Checked);
			toggle.ButtonPress(); toggle.ButtonRelease();
			Assert.False(toggle.Checked);

			var radio = Button(VirtualButton.ButtonType.Radio);
			radio.ButtonPress(); radio.ButtonRelease();
			Assert.True(radio.Checked);
		}

		[Fact]
		public void AnimationButtonAndStick_SpawnACreateEntryThatIsNoChild_AtTheSceneRoot()
		{
			var button = new GameObject("Button").AddComponent<AnimationButton>();
			button.AnimButtonDown = new AnimationButton.AnimationTag[0];
			button.CreateObjsButtonDown = new[] { new AnimationButton.CreateObjectTag { createObject = new GameObject("ButtonSpark") } };
			var stick = new GameObject("Stick").AddComponent<AnimationStick>();
			stick.AnimButtonUp = new AnimationStick.AnimationTag[0];
			stick.CreateObjsButtonUp = new[] { new AnimationStick.CreateObjectTag { createObject = new GameObject("StickSpark") } };

			button.ButtonDown();
			stick.SendMessage("OnButtonUp");

			Assert.NotNull(GameObject.Find("/ButtonSpark(Clone)"));
			Assert.NotNull(GameObject.Find("/StickSpark(Clone)"));
		}

		[Fact]
		public void CameraZoomAndShake_KeepTheirTimes_WhenFramesAndPhysicsStepsDiffer()
		{
			float frameStep = Time.frameStep;
			Time.frameStep = 1f / 30f;                  // drawn at 30 fps against 50 physics steps a second
			try
			{
				var camera = new GameObject("Main Camera");
				camera.transform.parent = new GameObject("CameraRig").transform;
				var effects = camera.AddComponent<CameraEffectComponent>();
				EngineLoop.Step();

				effects.ZoomStart(1f, 10f);
				EngineLoop.Run(15);                     // half of the zoom's second
				Assert.InRange(camera.transform.localPosition.z, 4.7f, 5.3f);

				effects.StartVibration(VIBRATION_TYPE.FINE);
				EngineLoop.Run(8);                      // 0.27 s of a 0.3 s shake
				Assert.NotEqual(0f, camera.transform.localPosition.x);
			}
			finally
			{
				Time.frameStep = frameStep;
			}
		}

		[Fact]
		public void ItemIconRoot_ShowsOnlyTheLastKindSet_ThoughTheOtherKindsIconWasStillLoading()
		{
			Register("ResourceID/ItemIcon", Prefab<ItemIcon>("ItemIcon"));
			Register("ResourceID/StackItemIcon", Prefab<UIStackItemIcon>("StackItemIcon"));
			StartGame(new GriffonDatabase());
			var equipment = new GameObject("EquipmentRoot").AddComponent<UIItemIconRoot>();
			var stack = new GameObject("StackRoot").AddComponent<UIItemIconRoot>();

			equipment.SetStackItem(new ItemIconData { icon_id = 7, tex_id = 2, sprite_id = 3 });
			equipment.SetItem(EquipmentItem.MakeEmptyItemData(1001));
			stack.SetItem(EquipmentItem.MakeEmptyItemData(1001));
			stack.SetStackItem(new ItemIconData { icon_id = 7, tex_id = 2, sprite_id = 3 });
			EngineLoop.Run(3);

			Assert.Equal((1, 0), (equipment.GetComponentsInChildren<ItemIcon>(true).Length, equipment.GetComponentsInChildren<UIStackItemIcon>(true).Length));
			Assert.Equal((0, 1), (stack.GetComponentsInChildren<ItemIcon>(true).Length, stack.GetComponentsInChildren<UIStackItemIcon>(true).Length));
		}
	}
}
