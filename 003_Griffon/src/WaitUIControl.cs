using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.NewResources;

/// <summary>
/// 待機ウィンドウに関わるもの
/// </summary>
public class WaitUIControl : GriffonBehaviour
{
	/// <summary>
	/// 準備ができた時に呼ばれる
	/// </summary>
	public System.Action<WaitUIControl> OnReady = null;
	/// <summary>
	/// 終了条件
	/// </summary>
	public System.Func<WaitUIControl, bool> IsComplete = null;

	// 一時停止状態かどうかを返す
	bool isPause = false;

	/// <summary>
	/// 自動削除するかどうか
	/// </summary>
	protected bool isAutoDelete = true;
	/// <summary>
	/// wait用のコルーチン名
	/// </summary>
	private string WaitCoroutineName	= "WaitForReady" ;

	/// <summary>
	/// 待機中のコントロール一覧
	/// </summary>
	private static List<WaitUIControl> m_controlList = new List<WaitUIControl>();

	/// <summary>
	/// 追加
	/// </summary>
	/// <param name="parent">親オブジェクト</param>
	public static WaitUIControl Add( GameObject parent )
	{
		return parent.AddComponent<WaitUIControl>();
	}

	/// <summary>
	/// Awake
	/// </summary>
	public virtual void Awake()
	{
		IncreaseCount();
		StartCoroutine( WaitForReady() );
	}
	/// <summary>
	/// リスタート
	/// </summary>
	public virtual void Restart()
	{
		StopCoroutine( WaitCoroutineName );
		StartCoroutine( WaitCoroutineName );
	}
	public virtual void OnDestroy()
	{
		OnReady = null;
		IsComplete = null;
		ReduceCount();
	}

	/// <summary>
	/// カウントアップ
	/// </summary>
	protected void IncreaseCount()
	{
		// カウントアップ
		var count	= m_controlList.Count;

		// リストに追加
		m_controlList.Add( this );

		// The first control to join the list opens the shared waiting window; later ones only add
		// to the list, so one window serves every pending load.
		if ( count == 0 )
		{
			WaitUI.OpenWnd();
		}
	}
	/// <summary>
	/// カウントダウン
	/// </summary>
	protected void ReduceCount()
	{
		// リストから削除
		m_controlList.Remove( this );

		// カウントダウン
		if ( m_controlList.Count == 0 )
		{
			// The waiting window closes only when the last control leaves the list, whether by
			// destruction or by being disabled.
			WaitUI.CloseWnd();
		}
	}

	/// <summary>
	/// 自分自身の削除
	/// </summary>
	public void DestroyThis()
	{
		// Guards against double destruction: a disabled control has already left the list through
		// OnDisable, and DestroyThis never runs twice on one instance.
		if ( enabled == false )
			return;

		// Clearing enabled before OnDisable fires keeps OnDisable from marking a pause and
		// reducing the count a second time.
		enabled = false;

		DestroyObject( this );
	}

	IEnumerator WaitForReady()
	{
		// Skipping one frame lets the creator set OnReady, IsComplete and subclass properties
		// after AddComponent returns.
		yield return null;

		// リソースマネージャーの生成決定まで待つ
		while ( ResourcesManager.GetInstance() == null )
		{
			yield return null;
		}

		// 待機ウィンドウの生成まで待つ
		while ( WindowManager.IsActiveWindow( Window.WindowIndex.WaitUI ) == false )
		{
			yield return null;
		}

		yield return null;

		// OnReady is cleared after its call, so a Restart or retry never runs the ready action a
		// second time.
		if ( OnReady != null )
		{
			OnReady( this );
			OnReady = null;
		}
		// 終了条件を満たすまで待つ
		while ( IsComplete != null && IsComplete( this ) == false)
		{
			yield return null;
		}

		if ( isAutoDelete )
		{
			DestroyThis();
		}
	}

	void OnEnable()
	{
		// Only a control paused by OnDisable counts itself back in; the first enable after Awake
		// has isPause false and adds nothing.
		if ( isPause )
		{
			isPause = false;
			IncreaseCount();
			OnRetry();
		}
	}
	/// <summary>
	/// 一時停止
	/// </summary>
	void OnDisable()
	{
		// enabled is still true only when the GameObject was deactivated, which is treated as a
		// pause that keeps the control for a later retry.
		if ( enabled )
		{
			isPause = true;
			ReduceCount();
		}
	}

	/// <summary>
	/// 再出現
	/// </summary>
	protected virtual void OnRetry()
	{
		StartCoroutine( WaitCoroutineName );
	}
}
