using UnityEngine;


public class _CytatroScene : MonoBehaviour {

	[SerializeField]
	private	GameMainObject.AccessPointType point = GameMainObject.AccessPointType.Inhouse;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	#region DebugDraw
	private void OnGotoTitle()
	{
		// Both the startup access point and the current access point are set before the move to
		// the title scene, so the title scene connects to the chosen server.
		GameMainObject.GetInstance().StartupAccessPoint	= point;
		GameMainObject.GetInstance().UpdateAccessPoint( point );
		TitleScene.RequestSceneMove( TitleScene.InitializeSceneType.Title );
	}
	#endregion

}
