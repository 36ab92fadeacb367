/*
 * Startup entry that sets GameMainObject to the Shipping access point and activates it. It then
 * waits until a SceneManager exists and reports IsInitialized, and requests the title scene in its
 * Title state. InHouse follows the same steps with the GroupTest access point, returning early
 * without a GameMainObject.
 */
using UnityEngine;
using System.Collections;

public class StartScene : MonoBehaviour{
	public GameMainObject gameMainObject;

    private IEnumerator Shipping()
    {
		gameMainObject.StartupAccessPoint = GameMainObject.AccessPointType.Shipping;
		gameMainObject.UpdateAccessPoint ( GameMainObject.AccessPointType.Shipping );
        gameMainObject.gameObject.SetActive(true);

		// Both conditions are checked, so the move waits for initialization and not just for the
		// instance to exist.
		while ( MonoInstance<SceneManager>.GetInstance() == null || MonoInstance<SceneManager>.GetInstance().IsInitialized == false )
		{
			yield return null;
		}

		TitleScene.RequestSceneMove ( TitleScene.InitializeSceneType.Title );
        yield break;
    }

    void Start ()
    {
        StartCoroutine(Shipping());
	}

    private IEnumerator InHouse()
    {
		if( gameMainObject == null )
		{
			yield break;
		}
		
		gameMainObject.StartupAccessPoint = GameMainObject.AccessPointType.GroupTest;
		gameMainObject.UpdateAccessPoint ( GameMainObject.AccessPointType.GroupTest );
        gameMainObject.gameObject.SetActive(true);

		while ( MonoInstance<SceneManager>.GetInstance() == null || MonoInstance<SceneManager>.GetInstance().IsInitialized == false )
		{
			yield return null;
		}

		TitleScene.RequestSceneMove ( TitleScene.InitializeSceneType.Title );
	}
}
