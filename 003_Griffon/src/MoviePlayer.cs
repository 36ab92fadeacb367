/*
 * Starts the opening movie, then waits frame by frame until the SceneManager exists and reports
 * that it is initialized, and only then requests the title scene.
 */
using System.Collections;
using UnityEngine;

public class MoviePlayer : MonoBehaviour
{
    private IEnumerator Start()
    {
        iPhoneUtils.PlayMovie("Gstar_OP_1.mp4", Color.black, iPhoneMovieControlMode.CancelOnInput, iPhoneMovieScalingMode.AspectFit);
        while (MonoInstance<SceneManager>.GetInstance() == null || !MonoInstance<SceneManager>.GetInstance().IsInitialized)
        {
            yield return null;
        }
        TitleScene.RequestSceneMove(TitleScene.InitializeSceneType.Title);
        yield break;
    }
}
