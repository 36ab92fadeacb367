/*
 * Shows a paged list of preset chat phrases, plus two direct-input fields in battle, and hands the
 * chosen text to a send callback. Awake hides the window and subscribes to three sources: the
 * battle UI's open notification, the page button and the preset model's change event. Opening sets
 * the callback and marks the player as writing. The Opened override then asks the model to refresh
 * its list. When the model raises OnChange, UpdateList grows the pooled buttons over several
 * frames before SetItems fills them for the current page. Closing clears the writing flag, and
 * after the close completes the input fields are emptied.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Griffon;
using Griffon.Models;

public class UIBattlePresetChatList : WindowBase
{
	/// <summary>
	/// Pool of row buttons, made of the serialized entries plus those created by UpdateProcess.
	/// Nothing here removes entries, so the pool only grows, and SetItems closes whatever a page
	/// does not use.
	/// </summary>
	[SerializeField]
	private List<UICommonSelectListButton> itemList = null;
	
	[SerializeField]
	private UILineUp lineUp = null;

	[SerializeField]
	private UIDraggablePanel dragPanel = null;
	
	[SerializeField]
	private GameButton directRoomChatButton = null;
	
	[SerializeField]
	private UIInput directRoomChatInput = null;
	
	[SerializeField]
	private GameButton directShoutChatButton = null;
	
	[SerializeField]
	private UIInput directShoutChatInput = null;
	
	[SerializeField]
	private UILabel customButtonLabel = null;

	[SerializeField]
	private GameObject listPrefab = null;
	
	/// <summary>
	/// Caps both the rows per page and the pool size. With 25 presets and the default 10, no more
	/// than 10 buttons are created.
	/// </summary>
	[SerializeField]
	private int pageItemMax = 10;
	[SerializeField]
	private ChangePageBtn pageBtn = null;
	
	/// <summary>
	/// Receives the text of a selected preset. It is reset to DefaultTalk in Awake and whenever the
	/// list is opened with a null callback.
	/// </summary>
	public System.Action<string> OnSendChat;
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		// The object starts inactive and stays hidden until one of the open paths runs.
		gameObject.SetActive(false);
		
		var battle_ui = MonoInstance<BtlUIMain>.GetInstance();
		if (battle_ui != null) {
			battle_ui.NotifyOpenPresetChat += OnOpenBattlePresetChat;
		}
		
		if (pageBtn != null) {
			pageBtn.OnPageChange += OnPageChange;
		}
		
		// Subscribed for the whole lifetime rather than only while open, so UpdateList itself
		// drops changes that arrive while the window is closed.
		PresetChatModel.Get().OnChange += this.UpdateList;
		
		OnSendChat = DefaultTalk;
	}
	
	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnDestroy()
	{
		var battle_ui = MonoInstance<BtlUIMain>.GetInstance();
		if (battle_ui != null) {
			battle_ui.NotifyOpenPresetChat -= OnOpenBattlePresetChat;
		}
		
		if (pageBtn != null) {
			pageBtn.OnPageChange -= OnPageChange;
		}
		
		PresetChatModel.Get().OnChange -= this.UpdateList;
	}
	
	/// <summary>
	/// Raises the open battle preset chat event.
	/// </summary>
	/// <param name="enableDirectChat">If set to <c>true</c> enable direct chat.</param>
	public void OnOpenBattlePresetChat(bool enableDirectChat)
	{
		// The battle path always sends through DefaultTalk, which talks to the room.
		this.OnOpenPresetChat(enableDirectChat, DefaultTalk);
	}
	
	/// <summary>
	/// ロビーのチャットルームでの呼び出し
	/// </summary>
	/// <param name="_OnSendChat">_On send chat.</param>
	public void OnOpenChatRoomPresetChat(System.Action<string> _OnSendChat)
	{
		// ダイレクトチャットの入力欄は表示しない
		this.OnOpenPresetChat(false, _OnSendChat);
	}
	
	/// <summary>
	/// Raises the open preset chat event.
	/// </summary>
	/// <param name="enableDirectChat">If set to <c>true</c> enable direct chat.</param>
	/// <param name="_OnSendChat">On send chat.</param>
	private void OnOpenPresetChat(bool enableDirectChat, System.Action<string> _OnSendChat)
	{
		this.Open();
		// Rows from the previous opening are hidden, so stale texts stay invisible until SetItems
		// reopens the rows needed.
		this.HideItems();
		
		// Both direct-chat buttons follow the flag, and the chat-room path always passes false.
		this.directRoomChatButton.gameObject.SetActive(enableDirectChat);
		this.directShoutChatButton.gameObject.SetActive(enableDirectChat);
		
		if (_OnSendChat != null) {
			OnSendChat = _OnSendChat;
		} else {
			OnSendChat = DefaultTalk;
		}
		
		UpdateCustomButton();

		/// 書き中フラグ
		Game.Manager.ManagerBase<CharaManager>.GetInstance().SelfObject.privateFlag.IsNowWriting = true;
	}
	
	/// <summary>
	/// Opened this instance.
	/// </summary>
	protected override void Opened()
	{
		base.Opened();
		
		PresetChatModel.Get().UpdatePresetList();
	}
	
	/// <summary>
	/// UIListの更新
	/// </summary>
	private void UpdateList(PresetChatModel model)
	{
		// Changes that arrive while closed are skipped; Opened requests a fresh list the next time
		// the window opens.
		if (IsOpen() == false) {
			return;
		}
	
		this.StartCoroutine(UpdateProcess(model));
	}
	
	/// <summary>
	/// Close this instance.
	/// </summary>
	public override void Close()
	{
		/// 書き中フラグ解除
		Game.Manager.ManagerBase<CharaManager>.GetInstance().SelfObject.privateFlag.IsNowWriting = false;

		this.HideItems();
		
		base.Close();
	}
	
	/// <summary>
	/// Closeds this instance.
	/// </summary>
	protected override void Closed()
	{
		this.directRoomChatInput.text = string.Empty;
		this.directShoutChatInput.text = string.Empty;
		
		base.Closed();
	}
	
	/// <summary>
	/// 必要な数だけリスト項目を生成する
	/// </summary>
	/// <returns>The update process.</returns>
	/// <param name="model">Model.</param>
	IEnumerator UpdateProcess(PresetChatModel model)
	{
		// For example, with 14 presets, a page size of 10 and 3 pooled buttons, need_num is 10 and
		// diff is 7, so seven buttons are created, one per frame.
		var need_num = Mathf.Min(model.presetList.Count, pageItemMax);
		var now_num = itemList.Count;
		
		var diff = need_num - now_num;
		while(0 < diff) {
			GameObject obj = (GameObject)GameObject.Instantiate(listPrefab);
			obj.name 				= listPrefab.name;
			obj.transform.parent 	= lineUp.gameObject.transform;
			obj.transform.localPosition = listPrefab.transform.localPosition;
			obj.transform.localRotation = listPrefab.transform.localRotation;
			obj.transform.localScale 	= listPrefab.transform.localScale;
			UICommonSelectListButton button = obj.GetComponent<UICommonSelectListButton>();
			int index = now_num + (need_num - diff) + 1;
			button.Setup(dragPanel, index);
			button.OnSelect += OnSelectListItem;
			this.itemList.Add(button);
			// New rows start inactive; only SetItems opens the ones the current page needs.
			obj.SetActive(false);
			diff--;
			yield return null;
		}
		
		// SetItems runs only after every missing button exists, so the rows are filled once the
		// pool is complete.
		SetItems(model);
		
		yield break;
	}
	
	/// <summary>
	/// リストにプリセットチャットを表示する
	/// </summary>
	/// <param name="model">Model.</param>
	void SetItems(PresetChatModel model)
	{
		// index walks the pool while i walks the presets of the current page. Each button stores
		// the absolute preset index i, not its row position.
		var index = 0;
		var items_max = itemList.Count;
		
		var page = new PageInfo();
		// PageInfo turns the preset count, the model's page and the page size into the DispStart
		// and DispEnd range, and updates the page button to match.
		page.Update(model.presetList.Count, model.Page, pageItemMax);
		page.UpdatePageBtn(pageBtn);
		
		for(int i=page.DispStart; i<page.DispEnd; i++) {
			// OnPageChange calls this directly, so it can run before the coroutine has grown the
			// pool. Presets with no spare button are skipped here rather than indexed out of
			// range.
			if (items_max <= index) {
				continue;
			}
			
			var list_item = itemList[index];
			
			PresetChatModelInfo p = model.presetList[i];
			list_item.ButtonText = p.Text;
			list_item.Index = i;
			
			WindowBase.OpenWnd(list_item);
			
			index++;
		}

		// Buttons beyond the shown rows are closed; for example, a last page holding 4 of 10
		// closes six.
		for (; index < items_max; index++) {
			WindowBase.CloseWnd(this.itemList[index]);
		}
		
		lineUp.Reposition();
	}
	
	/// <summary>
	/// プリセット文をすべて隠す
	/// </summary>
	private void HideItems()
	{
		foreach(var item in itemList) {
			item.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// リストからプリセットが選択された
	/// </summary>
	/// <param name="item">Item.</param>
	private void OnSelectListItem(UIListItemBase item)
	{
		var list_item = item as UICommonSelectListButton;
		// The callback runs before Close, and Close leaves OnSendChat unchanged.
		this.OnSendChat.Invoke(list_item.ButtonText);
		this.Close();
	}
	
	/// <summary>
	/// 選択された文面をそのまま送る
	/// </summary>
	/// <param name="text">Text.</param>
	private void DefaultTalk(string text)
	{
		// Empty or null text sends nothing.
		if (string.IsNullOrEmpty(text) == true) {
			return;
		}
		
		PresetChatModel.Get().RequestTalkForRoom(text);
	}
	
	/// <summary>
	/// ルームに話しかける
	/// </summary>
	private void OnDirectChatSubmitForRoom()
	{
		if (string.IsNullOrEmpty(directRoomChatInput.text) == true) {
			return;
		}
	
		// The typed text goes through the NG-word helper before it is sent. The field and button
		// are reset first.
		var text = NgwordTableHelper.AnalysisNGWord(directRoomChatInput.text);
	
		this.directRoomChatInput.text = string.Empty;
		
		this.directRoomChatButton.ResetStatus();
		
		PresetChatModel.Get().RequestTalkForRoom(text);
		
		Close();
	}
	
	/// <summary>
	/// 叫ぶ
	/// </summary>
	private void OnDirectChatSubmitForShout()
	{
		if (string.IsNullOrEmpty(directShoutChatInput.text) == true) {
			return;
		}
		
		var text = NgwordTableHelper.AnalysisNGWord(directShoutChatInput.text);
		
		this.directShoutChatInput.text = string.Empty;
		
		this.directShoutChatButton.ResetStatus();
		
		// 確認用ダイアログ
		CommonDialog.Open_OkCancel(
			StringTableHelper.GetStringData(53, 6),
		   	delegate() {
				PresetChatModel.Get().RequestTalkForShout(text);
			},
			null
		);
		
		Close();
	}
	
	/// <summary>
	/// Raises the select page change event.
	/// </summary>
	/// <param name="page_index">Page index.</param>
	public void OnPageChange(uint page_index)
	{
		var model = PresetChatModel.Get();
		// Storing the page on the model makes later UpdateList refreshes land on the same page.
		model.Page = (int) page_index;
		
		SetItems(model);
		
		// Scroll position is reset so a new page starts at its top.
		UIUtility.ResetPanelPosition(dragPanel.panel);
	}
	
	/// <summary>
	/// Raises the close event.
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnClose(GameObject gameobject)
	{
		this.Close();
	}
	
	/// <summary>
	/// カスタムボタン
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnCustom(GameObject gameobject)
	{
		var isDefaultChatPreset = true;
		// XOR with true flips the stored flag between default and server presets.
		Config.GetGameConfig().isDefaultPreset ^= isDefaultChatPreset;
		UpdateCustomButton();
		
		// リスト更新
		PresetChatModel.Get().UpdatePresetList();
		
		// isDefaultPresetの変更を保存
		Config.GetGameConfig().WriteRequest = true;
	}
	
	/// <summary>
	/// ボタン表示を更新する
	/// </summary>
	private void UpdateCustomButton()
	{
		// The label names the preset source currently chosen by the config flag.
		if (Config.GetGameConfig().isDefaultPreset) {
			customButtonLabel.text = StringTableHelper.GetStringData(53, 3);	// デフォルトプリセット
		} else {
			customButtonLabel.text = StringTableHelper.GetStringData(53, 2);	// サーバープリセット
		}
	}
}
