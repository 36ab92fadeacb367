/*
 * Connection picker shown before the title. Awake registers the singleton and shows only the
 * standard selection panel. A chosen AccessPoint is pushed into GameMainObject, which is then
 * activated, and a coroutine waits for the SceneManager instance before requesting the title
 * scene. The other handlers show or hide the debug menu and write debug switches into AccountModel
 * and DebugSettings.
 */
using UnityEngine;
using System.Collections;

public class ConnectionStartScene : MonoInstance<ConnectionStartScene>{
    public GameMainObject m_gameMainObject;

    [SerializeField] public GameObject m_ConnectionSelect;
    [SerializeField] public GameObject m_ConnectionSelectKr;
    [SerializeField] public GameObject DebugMenuRoot;

    /// <summary>
    /// Defaults to Inhouse, so selecting a connection without setting AccessPoint first uses that
    /// type.
    /// </summary>
    private GameMainObject.AccessPointType m_type = GameMainObject.AccessPointType.Inhouse;

    public GameMainObject.AccessPointType AccessPoint
    {
        set{ m_type = value; }
        get{ return m_type; }
    }
    
	private void Awake()
	{
		m_ConnectionSelect.SetActive(true);
		m_ConnectionSelectKr.SetActive(false);

		SetInstance( this );
	}


	public void Start()
	{
		
	}

	public void Update()
	{
		
	}
    

	public void OnDestroy()
	{
		RemoveInstance();
	}




	private void Btn_ConnectionSelected( GameObject gameobject )
	{
		// Without a GameMainObject nothing is changed and no scene move starts.
		if( m_gameMainObject == null )
		{
			return;
		}

		m_gameMainObject.StartupAccessPoint = AccessPoint;
		m_gameMainObject.UpdateAccessPoint ( AccessPoint );
		m_gameMainObject.gameObject.SetActive( true );

		// Started by name; ToTitleScene only checks that a SceneManager instance exists, not that
		// it reports being initialized.
		StartCoroutine( "ToTitleScene" );
	}

	private IEnumerator ToTitleScene()
	{
		while ( MonoInstance<SceneManager>.GetInstance() == null )
		{
			yield return null;
		}

		TitleScene.RequestSceneMove(TitleScene.InitializeSceneType.Title);
	}

	private void OnOpenDebugMenu()
	{
		UIUtility.SetActive( DebugMenuRoot, true );
	}

	private void OnCloseDebugMenu()
	{
		UIUtility.SetActive( DebugMenuRoot, false );
	}


	private void DebugAllAssetBundleDownload(bool isActive)
	{
		Griffon.Models.AccountModel.Get ().IsDebugAllAssetBundleDownload = isActive;
	}

	/// <summary>
	/// ステージの当たり判定表示.
	/// </summary>
	private void DebugStageRectShow(bool isActive)
	{
		DebugSettings.GetInstance().IsDebugStageRectShow = isActive;
	}

	private void DebugShowTimeoutDisplay(bool isActive)
	{
		DebugSettings.GetInstance().DebugShowTimeoutDisplay = isActive;
	}


	private void DebugPurchaseForceTrip(bool isActive)
	{
		DebugSettings.GetInstance().DebugPurchaseForceTrip = isActive;
	}
}
