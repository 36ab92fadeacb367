/*
 * Switches a detached, animated camera on or off together with its legacy Animation and the child
 * Camera found in Awake.
 */
using UnityEngine;

public class MayaCameraController : MonoBehaviour
{
    Camera m_camera;

    void Awake()
    {
        m_camera = GetComponentInChildren<Camera>();
    }

    public void Setup( bool play )
    {
        //親子関係アニメーションをしない
        transform.parent = null;

        if ( play ) { Play(); }
        else { Stop(); }
    }

    public void Play()
    {
        gameObject.SetActive( true );
        animation.Play();
        m_camera.gameObject.SetActive( true );
    }

    public void Stop()
    {
        gameObject.SetActive( false );
        animation.Stop();
        m_camera.gameObject.SetActive( false );
    }
}
