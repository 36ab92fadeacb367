/*
 * Keeps debug switches set in the Inspector on one component that survives scene loads, and
 * exposes them through static getters that return false while no instance exists. Other code hands
 * in the stage check text through SetStageRectShowDebugString, and OnGUI shows it in a dialog.
 */
using UnityEngine;


//======================================
//       デバッグ用情報
//======================================
public class DebugSettings : MonoBehaviour {

	// ==============
	//		各種デバッグ
	// ==============
	[SerializeField]
	public bool IsDebugStageRectShow;				// クエストのExportデータのチェック機能を有効 

    [SerializeField]
    public bool DebugShowTimeoutDisplay;

    [SerializeField]
    public bool DebugPurchaseForceTrip;

	// ==============
	//		その他
	// ==============
	private string StageRectShowDebugString;		// クエストで未設置のオブジェクトをリストアップした文字列


    // --------------
    //		取得
    // --------------
    static private DebugSettings instance = null;
	/// <summary>
	/// Returns null until an instance's Awake has run.
	/// </summary>
	static public DebugSettings GetInstance(){
		return instance;
	}

	// StageRectチェック機能を有効にしているか？
	static public bool IsStageRectShow(){
		if( instance == null ) return false;		// インスタンスが見つからなかったらfalse 
		return instance.IsDebugStageRectShow;
	}

	// 課金強制失敗時
	static public bool Debug_IsForceTripPurchase()
	{
		if( instance == null ) return false;		// インスタンスが見つからなかったらfalse 
		return instance.DebugPurchaseForceTrip;
	}



	// --------------------------
	//		初期化
	// --------------------------
	void Awake(){
		// The newest instance takes over, and the previous one's whole GameObject is destroyed, so
		// only one remains after a scene creates another.
		DebugSettings previous = instance;
		instance = this;

		// シーンを跨いでも削除されないオブジェクトに登録
		DontDestroyOnLoad( this );

		// 以前のインスタンスは削除する（ゲームシーンで自動生成されるので同時には共存できない）
		if( previous != null && previous != this ) Destroy( previous.gameObject );
	}
	
	
	public void SetStageRectShowDebugString( string debugString ){
		StageRectShowDebugString = debugString;
	}


	void OnGUI(){
		// 未設置オブジェクトデバッグダイアログ表示ボタン 
		if( IsDebugStageRectShow ){
			if( GUILayout.Button( "OpenStageRectShowInfo" ) ){
				// The button does nothing until non-empty text has been set.
				if( !string.IsNullOrEmpty( StageRectShowDebugString ) ){
					CommonDialog.Open_Ok( StageRectShowDebugString , null );
				}
			}
		}
	}
}
