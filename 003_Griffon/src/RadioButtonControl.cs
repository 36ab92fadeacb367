using UnityEngine;
using System.Collections.Generic;

public class RadioButtonControl : GriffonBehaviour {
	/// <summary>
	/// The ラジオボタン.
	/// </summary>
	public List<GameButton> m_RadioButtons;
	
	/// <summary>
	/// 通知関数を呼ぶ対象
	/// </summary>
	public GameObject m_MessageTarget;
	
	/// <summary>
	/// 通知呼ばれる関数.
	/// </summary>
	public string m_FunctionName;
	
	/// <summary>
	/// 選択されているラジオボタンインデックス.
	/// </summary>
	private int m_SelectedIndex = 0;
	/// <summary>
	/// Sets the selection highlight without sending the click notification. An index at or past the
	/// count is ignored.
	/// </summary>
	public int InitializeButton {
		set {
			if(m_RadioButtons.Count <= value) {
				return;
			}
			m_SelectedIndex = value;
			foreach(GameButton button in m_RadioButtons) {
				button.SetButtonSelect((button == m_RadioButtons[m_SelectedIndex]));
			}
		}
	}
	/// <summary>
	/// The select button.
	/// </summary>
	public int SelectButton {
		get {
			return m_SelectedIndex;
		}
		// Unlike InitializeButton, this goes through ClickButton and so notifies m_MessageTarget.
		// A negative value is not rejected here.
		set {
			if(m_RadioButtons.Count <= value) {
				return;
			}
			m_SelectedIndex = value;
			ClickButton(m_RadioButtons[m_SelectedIndex].transform.gameObject);
		}
	}
	
	/// <summary>
	/// アクティブな(選択された)ボタンのGameObjectを取得
	/// </summary>
	public GameObject GetActiveButtonObject()
	{
		return m_RadioButtons[m_SelectedIndex].gameObject;
	}
	
	private bool IsLock {get; set;}

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		//ラジオボタン初期化
		InitializeRadioButtons();
	}
	/// <summary>
	/// ボタンの初期設定
	/// </summary>
	void InitializeRadioButtons()
	{
		if(m_RadioButtons == null) {
			return;
		}

		//登録されているボタンに呼び出し関数を登録
		for(int i=0;i<m_RadioButtons.Count;i++){
			// Each button's click is routed to ClickButton on this object.
			m_RadioButtons[i].m_functionName = "ClickButton";
			m_RadioButtons[i].m_messageTarget = this.gameObject;
		}
		if(m_SelectedIndex < m_RadioButtons.Count) {
			m_RadioButtons[m_SelectedIndex].SetButtonSelect(true);
		}
	}

	/// <summary>
	/// ボタンを押した時
	/// </summary>
	/// <param name='clickButton'>
	/// Click button.
	/// </param>
	void ClickButton(GameObject clickButton)
	{
		// While OnRadioButtonLock(true) is in effect, clicks change neither the selection nor the
		// notification.
		if(IsLock) return;
		
		int loop = 0;
		foreach(GameButton radioButton in m_RadioButtons){
		
			//押したボタンを探す
			if(clickButton.Equals(radioButton.gameObject)){
				m_SelectedIndex = loop;
				radioButton.SetButtonSelect(true);
			}
			else{
				radioButton.SetButtonSelect(false);
			}
			loop++;
		}
	
		//呼ばれる関数
		if(m_MessageTarget != null) {
			// The message passes this control's GameObject, not the button that was clicked.
			m_MessageTarget.SendMessage(m_FunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
	void OnRadioButtonLock(bool isLock)
	{
		IsLock = isLock;
	}

	bool requestRefresh = false;
	
	/// <summary>
	/// Requests the refresh.
	/// button等を追加削除した際は、このメソッドを呼んでください。
	/// </summary>
	public void RequestRefresh()
	{
		// The rebuild waits until the next Update so that children added or removed this frame are
		// included.
		requestRefresh = true;
	}
	
	void Update() {
		if(requestRefresh) {
			RefreshRadioButton();
			requestRefresh = false;
		}
	}
	
	void RefreshRadioButton()
	{
		// Children are rescanned in hierarchy order. The last child reported as selected wins, and
		// if none is selected the old index is kept while it is still in range, else it becomes 0.
		m_RadioButtons = new List<GameButton>();
		GameButton[] array = this.gameObject.GetComponentsInChildren<GameButton>();
		
		for(int i=0; i<array.Length; i++)
		{
			m_RadioButtons.Add(array[i]);
			if (array[i].IsSelected()) {
				m_SelectedIndex = i;
			}
		}
		if(m_SelectedIndex >= m_RadioButtons.Count) {
			m_SelectedIndex = 0;
		}
		InitializeRadioButtons();
		
	}
	
}
