/*
 * Debug start-up object that becomes the single "GameMainObject" and copies the inspector offline
 * flag into base state. Start loads the development text and database assets and runs the static
 * init callback. Once m_isWaitingMakeScene is false, it creates the scene object chosen by
 * m_scene_type. A second instance destroys itself, as does any instance when a "GameMainObject"
 * already exists, and sets m_isDelete so OnDestroy skips the base cleanup.
 */
using UnityEngine;
using System.Collections;

/**
 * @brief デバッグ用ゲーム起動オブジェクトクラス.
 */
public class DebugGameMainObject : GameMainObject
{

	public enum DEBUG_SCENE_TYPE
	{
		NONE = 0,
		START,
		TITLE,
		HOME,
		BATTLE,

	    // グラフィックチェック用デバッグシーン
		GC_MAIN,
		GC_START,
        GC_TITLE,
	}
	
	public delegate void CB_InitScene();
	static private bool m_isDelete = false;
	static private bool m_isMaked = false;
	// 初期化でロードを行う際のコールバックを追加.
	static CB_InitScene m_initSceneCallBack = null;
	// デバッグ用のロード先
	public DEBUG_SCENE_TYPE m_scene_type = DEBUG_SCENE_TYPE.NONE;
	public bool m_isDebugOfflineMode = true;
	public bool m_isWaitingMakeScene = false;
	public bool isDebugDisableDownload = false;
	public bool isReadStrTableFromDownload = true;
	
	public static CB_InitScene InitCallBack
	{
		get
		{
			return m_initSceneCallBack;
		}
		set
		{
			m_initSceneCallBack = value;
		}	
	}

	/**
	 * @brief Awake.
	 */
	public override void Awake()
	{	
		// m_isMaked is static and is never reset, so any later instance in the same run is
		// rejected here.
		if ( m_isMaked )
		{
			Destroy( gameObject );
			m_isDelete = true;
			return;
		}
		m_isMaked = true;

		// 既に生成確認.
		GameObject mgrObject = GameObject.Find( "GameMainObject" );
		if ( mgrObject != null )
		{
			Logger.Debug("GameMainObject already exists : DebugGameMainObject::Awake");
			m_isDelete = true;
			Destroy(gameObject);
			return;
		}
		gameObject.name = "GameMainObject";
		m_isOfflineMode = m_isDebugOfflineMode;
		
		base.Awake();
	}
	
	/**
	 * @brief Start.
	 */
	public override void Start()
	{
		Logger.Debug( " == !Debug Start == " );

		DatabaseAsset.GetInstance().DeserializeDevTextAsset();

		GlobalSetUp();
		Game.NewResources.ResourcesManager.GetInstance().LoadDatabaseAsset();
		
		// 初期化完了後のコールバック呼び出し
		if ( m_initSceneCallBack != null )
		{
			m_initSceneCallBack();
		}

		StartCoroutine( "makeSceneCoroutine" );
	}
	
	/**
	 * @brief  LateUpdate.
	 */
	public override void LateUpdate()
	{
		base.LateUpdate();
	}
	
	/**
	 * @brief OnDestroy.
	 */
	public override void OnDestroy()
	{
		if ( m_isDelete )
		{
			return;	
		}

		base.OnDestroy();
	}
	
	public void makeSceneObject( string name )
	{
		// An object that already has the scene's name blocks creation. Otherwise the component is
		// added by its type name, so each name below must match a component class exactly.
		GameObject sceneObject = GameObject.Find( name );
		if ( sceneObject != null )
		{
			return;	
		}
		sceneObject = new GameObject();
		sceneObject.AddComponent( name );
		sceneObject.name = name;
	}

	private void makeScene()
	{
		string name;
		switch ( m_scene_type )
		{
			case DEBUG_SCENE_TYPE.BATTLE :
				name = "BattleScene";
				break;
			case DEBUG_SCENE_TYPE.GC_MAIN :
				name = "GraphicCheckMainScene";
				break;
			case DEBUG_SCENE_TYPE.GC_TITLE :
				name = "GraphicsCheckTitleScene";
				break;
			case DEBUG_SCENE_TYPE.HOME :
				name = "HomeScene";
				break;
			case DEBUG_SCENE_TYPE.TITLE :
				name = "TitleScene";
				break;
			// NONE, START and GC_START map to no scene, so nothing is created for them.
			default :
				return;
		}

		makeSceneObject( name );
	}

	// 依存を解決したくてコルーチンで処理待フレームを作る
	private IEnumerator makeSceneCoroutine()
	{
		// Checked once per frame; no scene object is made while the flag stays true.
		while ( m_isWaitingMakeScene == true )
		{
			yield return null;
		}
		makeScene();
	}
}
