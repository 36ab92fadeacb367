/// <summary>
/// Shows the player's gold and crystal counts. They are refreshed on open, on every user-info
/// change, and when an item-sale update is notified. Subscriptions are added on enable and removed
/// on disable, so the window listens only while active.
/// </summary>
public class WindowSign : WindowBase
{
	public UILabel	m_goldLabel;		// ゴールド数
	public UILabel	m_crystalLabel;		// クリスタル数
	
	private void OnEnable() {
		Griffon.Models.UserInfoModel.Get().OnChange += OnChangeUserInfoModel;

		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		model.notify_sortout_sale_item_update += notify_sortout_sale_item_update;		// アイテム売却時
	}
	
	protected override void OnDisable() {
		Griffon.Models.UserInfoModel.Get().OnChange -= OnChangeUserInfoModel;
		
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		model.notify_sortout_sale_item_update -= notify_sortout_sale_item_update;		// アイテム売却時
		
		base.OnDisable();
	}
	
	public override void Open() {
		base.Open();
		
		Griffon.Models.UserInfoModel model = Griffon.Models.UserInfoModel.Get();
		UpdateGold(model.Gold);
		UpdateCrystal(model.Crystal);
	}

	public override void Close() {
		base.Close();
	}

	private void OnChangeUserInfoModel(Griffon.Models.UserInfoModel model) {
		UpdateGold(model.Gold);
		UpdateCrystal(model.Crystal);
	}
	
	// アイテム売却処理の実行リクエスト時点の結果を反映
	private void notify_sortout_sale_item_update(int result_sale_planned_amount) {
		// The argument is not used. Gold is read again from the user model, and UpdateGold adds
		// the planned sale amount.
		UpdateGold(Griffon.Models.UserInfoModel.Get().Gold);
	}
	
	private void UpdateGold(int gold) {

		// 仮加算された値を反映
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		// While planned sale amounts are enabled, the displayed gold includes the pending sale,
		// e.g. 1000 gold plus 250 planned shows 1250.
		if (Griffon.Models.ItemInventoryModel.EnableResultSalePlannedAmount) {
			gold += model.ResultSalePlannedAmount;		// 売却によって増える値
		}

		if (m_goldLabel != null) {
			m_goldLabel.text = gold.ToString();
		}
	}
	
	private void UpdateCrystal(int crystal) {
		if (m_crystalLabel != null) {
			m_crystalLabel.text = crystal.ToString();
		}
	}
}
