/*
 * Drives the CameraPathBezierAnimator components on this object and its children as one camera
 * move. Setup must run after Awake and before Play: it points every path and animator at the given
 * targets, takes the animator flagged playOnStart as the starting one, and collects all animators
 * in AnimationList. Play starts the active animator, and Update watches it; once it finishes its
 * one-way run, Update hands over to another animator that is still playing or clears it. A null
 * ActiveAnimComponent means the whole move is over, and IsPlayDone and WaitMoveEnd rely on that.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// カメラにパスアニメーションを演出を付加します
/// </summary>
public class CameraPathController : MonoBehaviour
{
    CameraPathBezierAnimator StartAnimComponent { get; set; }
    CameraPathBezierAnimator ActiveAnimComponent { get; set; }
    List<CameraPathBezierAnimator> AnimationList { get; set; }

    void Awake()
    {
        this.AnimationList = new List<CameraPathBezierAnimator>();
    }


    /// <summary>
    /// セットアップ
    /// </summary>
    public void Setup( Transform animationTarget, Transform bezierTarget )
    {
        // Without a bezierTarget the paths keep their current targets.
        if( bezierTarget != null )
        {
            // --- target を差し替え ---
            {
                CameraPathBezier path = this.gameObject.GetComponent<CameraPathBezier>();
                if( path != null )
                {
                    path.target = bezierTarget;
                }

                // GetComponentsInChildren also returns the component on this object itself.
                CameraPathBezier[] children = this.gameObject.GetComponentsInChildren<CameraPathBezier>();
                foreach( CameraPathBezier child in children )
                {
                    child.target = bezierTarget;
                }
            }
        }

        // --- target がカメラかどうかを知る ---
        bool IsCamera = ( animationTarget.gameObject.GetComponent<Camera>() != null );


        // The list is rebuilt on each Setup, but StartAnimComponent is not reset, so one found by
        // an earlier Setup stays when none is flagged now.
        this.AnimationList.Clear();

        {
            CameraPathBezierAnimator anim = this.gameObject.GetComponent<CameraPathBezierAnimator>();
            if( anim != null )
            {
                anim.animationTarget = animationTarget;
                if( anim.playOnStart == true )
                {
                    this.StartAnimComponent = anim;
                    // The flag is cleared as soon as the animator is taken as the start one, so
                    // the second pass over this same component in the child loop neither sees it
                    // nor logs a duplicate.
                    this.StartAnimComponent.playOnStart = false;
                }

                // An animator set up for a camera is switched out of camera mode when the target
                // has no Camera component; it is never switched the other way.
                if (anim.isCamera == true && IsCamera == false)
                {
                    anim.isCamera = false;
                }

                this.AnimationList.Add( anim );
            }

            CameraPathBezierAnimator[] children = this.gameObject.GetComponentsInChildren<CameraPathBezierAnimator>();
            foreach( CameraPathBezierAnimator child in children )
            {
                child.animationTarget = animationTarget;
                if( child.playOnStart == true )
                {
                    if( this.StartAnimComponent != null )
                    {
                        // When several animators are flagged, each extra one is logged and the
                        // last one found wins.
                        Logger.Error( this.gameObject.name + " : playOnStart is duplicate " );
                    }
                    this.StartAnimComponent = child;
                    this.StartAnimComponent.playOnStart = false;
                }

                if (child.isCamera == true && IsCamera == false)
                {
                    child.isCamera = false;
                }

                this.AnimationList.Add( child );
            }

            this.ActiveAnimComponent = this.StartAnimComponent;
            this.StartAnimComponent.Sampling();
        }
    }


    /// <summary>
    /// 演出を再生
    /// </summary>
    public void Play()
    {
        if( this.ActiveAnimComponent == null )
        {
            // After playback has ended the active animator is null, so Play goes through Restert
            // and begins again from the start animator.
            this.Restert();
        }
        this.ActiveAnimComponent.Play();
    }


    /// <summary>
    /// 演出を一時停止
    /// </summary>
    public void Pause()
    {
        if( this.ActiveAnimComponent == null )
        {
            return;
        }
        this.ActiveAnimComponent.Pause();
    }


    /// <summary>
    /// 演出を先頭から再生
    /// Pause状態から再開する場合はPlay
    /// </summary>
    public void Restert()
    {
        // Every animator is stopped, not only the active one, because others may be playing at the
        // same time.
        foreach( CameraPathBezierAnimator anim in this.AnimationList )
        {
            anim.Stop();
        }

        this.ActiveAnimComponent = this.StartAnimComponent;
    }


    /// <summary>
    /// 演出の再生が終わっているかを取得します
    /// </summary>
    public bool IsPlayDone()
    {
        // Done means Update found no animator still playing.
        return ( this.ActiveAnimComponent == null );
    }


    void Update()
    {
        if( this.ActiveAnimComponent == null )
        {
            return;
        }

        // A paused animator stays active; in any mode other than Only IsPlayDone is always false,
        // so the controller keeps that animator.
        if( this.ActiveAnimComponent.IsPause() == true ||
            this.ActiveAnimComponent.IsPlayDone() == false )
        {
            return;
        }

        this.ActiveAnimComponent = null;
        // If several animators are playing, the last one in AnimationList becomes active; if none
        // is, ActiveAnimComponent stays null and playback counts as done.
        foreach( CameraPathBezierAnimator anim in this.AnimationList )
        {
            // 複数同時再生
            if( anim.isPlaying == true )
            {
                this.ActiveAnimComponent = anim;
            }
        }
    }

    /// <summary>
    /// 移動終了を待つ
    /// </summary>
    public IEnumerator WaitMoveEnd()
    {
        // Yields once per frame, so it is meant to run as a coroutine.
        while( IsPlayDone() == false )
        {
            yield return null;
        }
    }
}
