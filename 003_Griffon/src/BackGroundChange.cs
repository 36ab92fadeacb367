using UnityEngine;

//===================================================================
// 
// 背景変更
// Bga(UI_CLGR_★★__BGA)のデータのフォルダ構造が以下の場合、子オブジェクトの番号と対応
// UITexture _1
// UITexture _2
//
//===================================================================
public class BackGroundChange : MonoInstance<BackGroundChange>
{

	/// <summary>チャットルーム背景リスト</summary>
	public GameObject[] m_bgList;

	/// <summary> アクティブなオブジェクト</summary> 
	public GameObject m_activeObj;



	#region MONO

	//
	// 初期設定
	//
	private void Awake() {
		SetInstance( this );
	}

	//
	// Use this for initialization
	//
	private void Start()
	{
		for ( int i = 0; i < m_bgList.Length; ++i ) {
			// Every background starts off; only m_activeObj, if set, is turned back on.
			m_bgList[i].SetActive( false );
		}
		if ( m_activeObj != null ) {
			m_activeObj.SetActive( true );
		}
	}
	

	//
	// Update is called once per frame
	//
	private void Update()
	{
		
	}

	//
	// 破棄
	//
	private void OnDestroy() {
		RemoveInstance();
	}

	#endregion


	/// <summary>
	/// 背景変更
	/// </summary>
	/// <param name="index">配列の中のインデックス</param>
	public void BgChange( int index ) {
		// Out-of-range indexes are ignored, so the current background stays.
		if ( index < 0 || index >= m_bgList.Length ) {
			return;
		}

		// The previous background is turned off first, so only one stays active; choosing the same
		// index just turns it back on.
		if ( m_activeObj != null ) {
			m_activeObj.SetActive( false );
		}
		m_activeObj = m_bgList[ index ];
		m_activeObj.SetActive( true );
	}

	/// <summary>
	/// 背景変更
	/// </summary>
	/// <param name="index">配列の中のインデックス</param>
	static public void Change( int index ) {
		// Does nothing when no instance is registered, for example before Awake or after
		// OnDestroy.
		if ( BackGroundChange.GetInstance() ) {
			BackGroundChange.GetInstance().BgChange( index );
		}
	}
}
