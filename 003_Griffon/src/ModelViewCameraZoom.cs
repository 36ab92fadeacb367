/*
 * Zooms a model view. RequestZoomIn moves the model from its starting local position to
 * m_ZoomModelPosition while lerping the UIViewport fullSize from its starting value to m_ZoomSize
 * over m_ZoomTime seconds, then holds. After AutoZoomEndTime seconds without a new request, it
 * zooms back out. The state runs DEFAULT, ZOOMIN, ZOOM, ZOOMOUT and back to DEFAULT, and a request
 * made during a transition reverses it from its current point. The starting size and position are
 * read in Start.
 */
using UnityEngine;
using System;
using Griffon;

[RequireComponent (typeof (UIViewport))]
public class ModelViewCameraZoom : GriffonBehaviour
{
	[SerializeField]
	private GameObject m_ViewModel;		// 対象のモデル
	[SerializeField]
	private float m_ZoomSize = 1.0f;	// ズームするサイズ
	[SerializeField]
	private Vector3 m_ZoomModelPosition = new Vector3(0.0f, -267.0f, 521.0f);	// 表示するモデルの位置
	[SerializeField]
	private float m_ZoomTime = 1.0f;	// ズーム動作時間
	[SerializeField]
	private float AutoZoomEndTime = 5.0f;	// ズームしたままの時間

	public Action OnZoomoutStart;
	
	private UIViewport m_ViewPort;	// スケール管理のポート 
	private float m_DefaultSize;	// デフォルトのサイズ
	private Vector3 m_DefaultModelPosition;
	
	/// <summary>
	/// ズーム状態
	/// </summary>
	private enum ZOOMSTATE
	{
		DEFAULT = 0,	// デフォルト
		ZOOMIN,			// ズームイン中
		ZOOM,			// ズームした状態
		ZOOMOUT,		// ズームアウト中
	}
	
	// ズーム状態
	private ZOOMSTATE m_ZoomState;
	// スケール変更時の経過時間
	private float m_ElapsedTime;

	private float zoomEndWaitTime = 0.0f;

	void Start()
	{
		this.m_ViewPort = this.gameObject.GetComponent< UIViewport >();
		this.m_DefaultSize = this.m_ViewPort.fullSize;
		this.m_DefaultModelPosition = m_ViewModel.transform.localPosition;
	}

	void Update()
	{
		// ズーム中
		if (m_ZoomState == ZOOMSTATE.ZOOMIN ||
		    m_ZoomState == ZOOMSTATE.ZOOMOUT) {
			// ズーム時間
			m_ElapsedTime += Time.smoothDeltaTime;
			// スケール
			float rate = m_ElapsedTime / m_ZoomTime;
			
			// The rate can pass 1 on the last frame; Vector3.Lerp and Mathf.Lerp clamp it, so the
			// end pose is reached exactly.
			if (m_ZoomState == ZOOMSTATE.ZOOMIN) {
				// ズームイン
				m_ViewModel.transform.localPosition = Vector3.Lerp(m_DefaultModelPosition, m_ZoomModelPosition, rate);
				m_ViewPort.fullSize = Mathf.Lerp(m_DefaultSize, m_ZoomSize, rate);
				// ズーム時間経過後
				if (m_ElapsedTime > m_ZoomTime) {
					// ズーム完了
					m_ZoomState = ZOOMSTATE.ZOOM;
					// 時間リセット
					m_ElapsedTime = 0;
				}
			} else if(m_ZoomState == ZOOMSTATE.ZOOMOUT) {
				// ズームアウト
				m_ViewModel.transform.localPosition = Vector3.Lerp(m_ZoomModelPosition, m_DefaultModelPosition, rate);
				m_ViewPort.fullSize = Mathf.Lerp(m_ZoomSize, m_DefaultSize, rate);
				// ズーム時間経過後
				if (m_ElapsedTime > m_ZoomTime) {
					// 通常に戻る
					m_ZoomState = ZOOMSTATE.DEFAULT;
					// 時間リセット
					m_ElapsedTime = 0;
				}
			}
		} else if(m_ZoomState == ZOOMSTATE.ZOOM) {
			// Zoomしたままの時間がオーバーしたらズーム状態を解除する。
			this.zoomEndWaitTime -= Time.smoothDeltaTime;
			// The hold countdown runs only in ZOOM, and reaching below zero starts the automatic
			// zoom-out.
			if(this.zoomEndWaitTime < 0.0f) {
				this.RequestZoomOut();
			}
		}
	}
	
	/// <summary>
	/// ズームイン　要求
	/// </summary>
	public void RequestZoomIn()
	{
		// This runs before the state check, so a repeat request while fully zoomed restarts the
		// hold timer.
		this.AllongementAutoZoomReset();

		// 通常状態でないときはズーム状態にする。
		if ( (m_ZoomState != ZOOMSTATE.DEFAULT) && (m_ZoomState != ZOOMSTATE.ZOOMOUT) ) {
			return;
		}
		// アウト状態からはイン状態にシフトするのでズーム済みの分は経過時間に換算する
		if( m_ElapsedTime != 0.0f ) {
			// Reversing keeps the pose continuous. With m_ZoomTime 1 and 0.3 s into a zoom-out,
			// the view is 70% zoomed, and the zoom-in resumes at 0.7 s, which is also 70%.
			m_ElapsedTime = m_ZoomTime - m_ElapsedTime;
		}
		// ズームインに設定
		m_ZoomState = ZOOMSTATE.ZOOMIN;
		// The hold time is set here, but it only counts down once ZOOM is reached.
		this.zoomEndWaitTime = this.AutoZoomEndTime; // Zoomしたままの時間
	}
	
	/// <summary>
	/// ズームアウト　要求
	/// </summary>
	public void RequestZoomOut()
	{
		// ズームしているときはズームアウト状態にする。
		if ( (m_ZoomState != ZOOMSTATE.ZOOM) && (m_ZoomState != ZOOMSTATE.ZOOMIN) ) {
			return;
		}
		// ズームイン状態からアウト状態にシフトするのでズーム済みの分は経過時間に換算する
		if( m_ElapsedTime != 0.0f ) {
			m_ElapsedTime = m_ZoomTime - m_ElapsedTime;
		}
		// ズームアウトに設定
		m_ZoomState = ZOOMSTATE.ZOOMOUT;
		
		// OnZoomoutStart fires for both the automatic zoom-out and a requested one.
		this.zoomEndWaitTime = 0.0f;

		if (OnZoomoutStart != null)
			OnZoomoutStart();
	}
	
	/// <summary>
	/// 自動ズームアウトまでの時間を延ばす
	/// </summary>
	public void AllongementAutoZoomReset()
	{
		// The timer is extended only while fully zoomed; during ZOOMIN, RequestZoomIn has already
		// set it.
		if (m_ZoomState != ZOOMSTATE.ZOOM) 
			return;
		this.zoomEndWaitTime = this.AutoZoomEndTime;
	}
}
