/*
 * Base window component that opens and closes through optional animation clips and fires a
 * callback at the start and at the end of each. Open activates the object, plays the open clip if
 * one is set, hides the listed child objects and calls ActionOnOpen. Opened then follows at once,
 * or when the clip finishes. Close mirrors this and ends in Closed, which deactivates the object.
 * Three flags record pending open, close and reserved-close work, so ReOpen and OnDisable can
 * reverse or finish it. ManageClose delays Closed through a coroutine started by name. OpenWnd and
 * CloseWnd pick an action from whether the object is active.
 */
using UnityEngine;
using System.Collections;
using AnimationOrTween;

/// <summary>
/// ウィンドウのベースクラス
/// </summary>
[AddComponentMenu( "Griffon/UI/Other/WindowBase" )]
public class WindowBase : GriffonBehaviour
{
	/// <summary>
	/// 開閉アニメーションの対象
	/// </summary>
	public Animation	m_animTarget;
	/// <summary>
	/// Open時のアニメーションクリップ名
	/// </summary>
	public string		m_openAnimClipName;
	/// <summary>
	/// Open時のアニメーション再生方向
	/// </summary>
	public Direction	m_openAnimDirection;
	/// <summary>
	/// Close時のアニメーションクリップ名
	/// </summary>
	public string		m_closeAnimClipName;
	/// <summary>
	/// Close時のアニメーション再生方向
	/// </summary>
	public Direction	m_closeAnimDirection;

	/// <summary>
	/// 「まず初めは非表示にしたい」ゲームオブジェクト
	/// </summary>
	public GameObject[]	m_initialInActiveObjects;

	/// <summary>
	/// Open時のコールバック
	/// </summary>
	public System.Action<WindowBase>	ActionOnOpen;
	/// <summary>
	/// Opened時のコールバック
	/// </summary>
	public System.Action<WindowBase>	ActionOnOpened;
	/// <summary>
	/// Close時のコールバック
	/// </summary>
	public System.Action<WindowBase>	ActionOnClose;
	/// <summary>
	/// Closed時のコールバック
	/// </summary>
	public System.Action<WindowBase>	ActionOnClosed;

	/// <summary>
	/// Openのアニメ再生中かどうかを返す
	/// </summary>
	protected bool		isDuringOpenAnimation	= false;
	/// <summary>
	/// Closeのアニメ再生中かどうかを返す
	/// </summary>
	protected bool		isDuringCloseAnimation	= false;
	/// <summary>
	/// 予約されている閉じるウィンドウかどうか
	/// </summary>
	protected bool		isDuringManageClose		= false;


	/// <summary>
	/// Close待機時間管理で使う関数名
	/// </summary>
	private static string ManageCloseWaitFunctionName = "ManageCloseWait";

	/// <summary>
	/// Close待機処理を使う際の待機時間を返す
	/// </summary>
	/// <returns>待機時間を返す</returns>
	protected virtual float GetManageCloseWaitTime()
	{
		// Default delay in seconds before a reserved close runs Closed. A subclass that returns 0
		// or less makes ManageClose start no wait at all.
		return 0.6f;
	}

	/// <summary>
	/// 無効になった時
	/// </summary>
	protected virtual void OnDisable()
	{
		// When the object is disabled while a close is pending, Closed runs now, so ActionOnClosed
		// still fires and the flags are cleared.
		if ( isDuringManageClose || isDuringCloseAnimation )
		{
			// 強制閉じる
			Closed() ;
		}
	}

	/// <summary>
	/// Close中ならOpenに戻す
	/// </summary>
	public virtual void ReOpen()
	{
		// Only a window that is in the middle of its close animation is reversed. An open or
		// opening window is left as it is.
		if ( isDuringCloseAnimation )
		{
			Open();
		}
	}

	/// <summary>
	/// 開く処理
	/// </summary>
	public virtual void Open()
	{
		// Both flags are cleared first, so an interrupted close no longer counts as running.
		isDuringOpenAnimation	= false;
		isDuringCloseAnimation	= false;

		// IsOpen judges only whether the object is active, so activation is what makes the window
		// count as open.
		gameObject.SetActive( true );

		if ( m_animTarget != null && false == string.IsNullOrEmpty(m_openAnimClipName) )
		{
			// EnableThenPlay with DoNotDisable enables the target for the clip and leaves it
			// enabled when the clip ends.
			var ret = ActiveAnimation.Play( m_animTarget, m_openAnimClipName, m_openAnimDirection, EnableCondition.EnableThenPlay, DisableCondition.DoNotDisable );
			// A null result means no playback started. The flag then stays false, and Opened is
			// called directly at the end of Open.
			if ( ret != null )
			{
				ret.onFinished = ( ActiveAnimation anim ) =>
				{
					Opened();
				};
				isDuringOpenAnimation = true;
			}
			// Samples the clip at once so its current pose is applied before the next frame.
			UpdateAnim( m_animTarget );
		}

		// 最初は非表示にするオブジェクトを非表示にする。
		if( m_initialInActiveObjects != null && m_initialInActiveObjects.Length > 0 )
		{
			// These objects are hidden after the clip has been started and sampled. Null entries
			// are skipped.
			foreach( var i in m_initialInActiveObjects )
			{
				if( i != null ){
					i.SetActive( false );
				}
			}
		}

		// ActionOnOpen always fires before ActionOnOpened, even when no clip plays.
		if ( ActionOnOpen != null )
		{
			ActionOnOpen( this );
		}
		
		// Without a running open clip, Opened follows within this same call.
		if( isDuringOpenAnimation == false )
		{
			Opened();
		}
	}

	/// <summary>
	/// 開き終わった時
	/// </summary>
	protected virtual void Opened()
	{
		if ( ActionOnOpened != null )
		{
			ActionOnOpened( this );
		}
		isDuringOpenAnimation = false;
	}

	/// <summary>
	/// 閉じている時に閉じる処理（何もしない）
	/// </summary>
	public virtual void ReClose()
	{
	}

	/// <summary>
	/// キャッチアニメーション終了後に非アクティブにする
	/// </summary>
	public virtual void Close()
	{
		// Clearing both flags makes a close that interrupts an opening window win over it.
		isDuringCloseAnimation	= false;
		isDuringOpenAnimation	= false;

		if ( m_animTarget != null && false == string.IsNullOrEmpty(m_closeAnimClipName) )
		{
			// The disable condition follows the play direction: Direction.Forward gives
			// DisableAfterForward, and any other direction gives DisableAfterReverse.
			DisableCondition disable_condition = DisableCondition.DisableAfterReverse;
			if ( m_closeAnimDirection == Direction.Forward )
			{
			   disable_condition = DisableCondition.DisableAfterForward;
			}
			// DoNothing leaves the target's activity alone when the close clip starts.
			var ret = ActiveAnimation.Play( m_animTarget, m_closeAnimClipName, m_closeAnimDirection, EnableCondition.DoNothing, disable_condition );
			if ( ret != null )
			{
				ret.onFinished = ( ActiveAnimation anim ) =>
				{
					Closed();
				};
				isDuringCloseAnimation = true;
			}
			UpdateAnim( m_animTarget );
		}

		if ( ActionOnClose != null )
		{
			// ActionOnCloseにnullがはいりここで落ちてました。
			// とりあえずif文を追加しました。
			ActionOnClose( this );
		}

		// Without a close clip, Closed runs immediately and deactivates the object in this call.
		if ( isDuringCloseAnimation == false )
		{
			Closed();
		}
	}

	/// <summary>
	/// 閉じた時
	/// </summary>
	protected virtual void Closed()
	{
		// ActionOnClosed runs while the object is still active. The flags are cleared and the
		// object is deactivated only after it.
		if ( ActionOnClosed != null )
		{
			ActionOnClosed( this );
		}

		isDuringManageClose		= false;
		isDuringCloseAnimation	= false;

		gameObject.SetActive( false );
	}

	/// <summary>
	/// Openを予約する
	/// </summary>
	protected void ManageOpen()
	{
		// 閉じる予約をキャンセル
		isDuringManageClose		= false;
		// StopCoroutine with a string stops only coroutines started by that same name, which is
		// how ManageClose starts its wait.
		StopCoroutine( ManageCloseWaitFunctionName );

		gameObject.SetActive( true );
	}
	/// <summary>
	/// Closeを予約する
	/// </summary>
	protected void ManageClose()
	{
		// 前回のClose待機処理が動いていたら中止する
		if ( isDuringManageClose )
		{
			// A repeated close request restarts the wait from zero instead of stacking a second
			// timer.
			StopCoroutine( ManageCloseWaitFunctionName );
		}

		// 待機時間が0より大きい場合のみ待機処理を開始する
		if ( 0 < GetManageCloseWaitTime() )
		{
			// The flag is set before the wait starts so that OnDisable and ManageOpen can see the
			// reservation. For example, a disable during the wait still runs Closed.
			isDuringManageClose = true;
			StartCoroutine( ManageCloseWaitFunctionName );
		}
	}

	/// <summary>
	/// Closeを遅延させる
	/// </summary>
	/// <returns>IEnumerator</returns>
	private IEnumerator ManageCloseWait()
	{
		// The wait time is read when the coroutine starts. With the default, Closed runs 0.6
		// seconds after ManageClose.
		yield return new WaitForSeconds( GetManageCloseWaitTime() );
		Closed();
	}

	/// <summary>
	/// サポートしているアクションをクリアする
	/// </summary>
	public void ClearAction()
	{
		ActionOnOpen = null;
		ActionOnOpened = null;
		ActionOnClose = null;
		ActionOnClosed = null;
	}

	/// <summary>
	/// アニメーション更新
	/// </summary>
	/// <param name="anim">アニメーションへの参照</param>
	protected void UpdateAnim( Animation anim )
	{
		if ( anim == null )
			return;

		// Sample applies the current animation state to the object immediately. The component is
		// enabled only for that call and is left disabled afterwards.
		anim.enabled = true;
		anim.Sample();
		anim.enabled = false;
	}

	/// <summary>
	/// オブジェクトのactiveを切り替える
	/// </summary>
	/// <param name="obj">切り替えるオブジェクト</param>
	/// <param name="is_active">active状態</param>
	protected void ObjectActivate( GameObject obj, bool is_active )
	{
		if ( obj == null ) return;

		obj.SetActive( is_active );
	}

	/// <summary>
	/// アニメーションの再生
	/// </summary>
	/// <param name="name">clipの名前</param>
	/// <param name="dir">再生方向</param>
	protected void PlayAnimation( string name, Direction dir )
	{
		// Unlike Open and Close, this playback does not change the object's activity at the start
		// or the end.
		if ( m_animTarget != null && false == string.IsNullOrEmpty(name) )
		{
			ActiveAnimation.Play(
					m_animTarget,
					name,
					dir,
					EnableCondition.DoNothing,
					DisableCondition.DoNotDisable );
			UpdateAnim( m_animTarget );
		}
	}

	/// <summary>
	/// 開いているかどうか
	/// </summary>
	public bool IsOpen()
	{
		// Open or closed is judged only by the object's activity, never by the animation flags.
		return gameObject.IsActiveInHierarchy();
	}

	/// <summary>
	/// Open or ReOpen
	/// </summary>
	public static void OpenWnd( WindowBase wnd )
	{
		if ( null == wnd ) return;

		// An already active window goes to ReOpen, which acts only while a close animation is
		// running.
		if ( wnd.IsOpen() )
		{
			wnd.ReOpen();
		}
		else
		{
			wnd.Open();
		}
	}

	/// <summary>
	/// Close or ReClose
	/// </summary>
	public static void CloseWnd( WindowBase wnd )
	{
		if ( null == wnd ) return;

		// An inactive window goes to ReClose, which does nothing in this base class.
		if ( false == wnd.IsOpen() )
		{
			wnd.ReClose();
		}
		else
		{
			wnd.Close();
		}
	}
}
