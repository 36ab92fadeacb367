/*
 * Computes per-step camera offsets as InfluencedPosition: a lagging horizontal follow, a decaying
 * shake and a forward zoom distance. The base gives every effect the same commands, with
 * StartVibration and the zoom methods as no-ops unless overridden, so a caller can send any
 * command to any effect and only the matching subclass reacts. Vibration and zoom advance by
 * Time.fixedDeltaTime per OnUpdate call, while the delay effect advances one table step per call.
 */
using UnityEngine;
using System;

abstract public class CameraEffect
{
    public Vector3 InfluencedPosition{ get; protected set; }

    protected CameraEffectComponent CamComp{ get; set; }

    protected GameObject gameObject;

    abstract public void OnStart ();
    abstract public void OnUpdate ();

    public virtual void Reset()
    {}

    public CameraEffect( GameObject _gameObject, CameraEffectComponent _camComp ) {
        gameObject = _gameObject;
        CamComp = _camComp;
    }

    public virtual void StartVibration( VIBRATION_TYPE type ){
        return;
    }

    public virtual void ZoomStart( float zoomTime, float targetDistance ){
        return;
    }

    public virtual void ZoomEnd( float zoomTime ){
        return;
    }

    public virtual void ZoomEnd() {
        return;
    }

}

/// <summary>
/// Easeの深度を変更する
/// </summary>
public class DelayCameraEffect : CameraEffect
{
	public Vector3 m_differencePos = Vector3.zero;
	/// <summary>
	/// Non-zero while a catch-up runs; it holds m_setMoveTime but is only used as an on/off flag
	/// and is never counted down.
	/// </summary>
	float m_time;
	int m_differenceCount;
	Vector3 m_cameraTargetPos = Vector3.zero;
	Vector3 m_lastCameraPos = Vector3.zero;

	public float m_setMoveTime = 0.020f;

	public int m_differenceCountMax = 6;
	public float m_difftableRate = 50.0f;
	/// <summary>
	/// The weights sum to 50, equal to m_difftableRate, so the six steps together move
	/// m_lastCameraPos.x by exactly m_differencePos.x; the table needs at least
	/// m_differenceCountMax entries.
	/// </summary>
	public float[] m_difftable = new float[] {1, 8, 16, 16, 8, 1};

	public DelayCameraEffect(GameObject gameObject, CameraEffectComponent CameraComp) : base(gameObject, CameraComp) { }

	public override void OnStart()
	{
		m_lastCameraPos = gameObject.transform.position;
	}

	public override void OnUpdate()
	{
		// When idle, a difference between the parent x and the last camera x starts a catch-up
		// toward that fixed target; parent movement during the catch-up is picked up only after it
		// ends.
		if( m_time == 0 ){
			m_differenceCount = 0;
			m_cameraTargetPos = gameObject.transform.parent.position;
			if( m_lastCameraPos.x != m_cameraTargetPos.x ){
				m_differencePos.x = m_lastCameraPos.x - m_cameraTargetPos.x;
				m_time = m_setMoveTime;
			}
		}

		if( m_time != 0 ){
			m_differenceCount++;
			m_lastCameraPos.x -= m_differencePos.x * m_difftable[m_differenceCount - 1] / m_difftableRate;
			if( m_differenceCount >= m_differenceCountMax ){
				m_time = 0;
				m_differenceCount = 0;
			}

			// Offset is target x minus eased x: for a gap of 10 it goes -9.8, -8.2, -5, -1.8,
			// -0.2, 0, shrinking to zero. y and z stay zero.
			InfluencedPosition = new Vector3( m_cameraTargetPos.x - m_lastCameraPos.x, 0, 0 );
		}
	}

	/// <summary>
	/// Snaps to the parent's current position with no lag and drops any running catch-up.
	/// </summary>
	public override void Reset()
	{
		m_cameraTargetPos = gameObject.transform.parent.position;
		m_differencePos = Vector3.zero;
		m_lastCameraPos = m_cameraTargetPos;
		m_time = 0;
		m_differenceCount = 0;
		InfluencedPosition = Vector3.zero;
	}
}



/// <summary>
/// Shake whose strength and length depend on the VIBRATION_TYPE; x and y share one phase, so each
/// cycle moves along a single line scaled by the two maxima.
/// </summary>
public class VibrationCameraEffect : CameraEffect
{
	public bool m_isVibration;
	Vector3 m_vibration = new Vector3(0,0,0);
	float m_vibrationPassedTime;
	VIBRATION_TYPE m_playType;
	
	protected int m_vibrationNum = 37;
	protected float m_vibration_KeepFrame		= 2f;
	protected float m_vibration_MoveY_Max	= 1.7f;
	protected float m_vibration_MoveX_Max	= 1.7f;
	
	public VibrationCameraEffect(GameObject gameObject, CameraEffectComponent CameraComp) : base(gameObject, CameraComp) { }

	public override void OnStart()
	{
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localEulerAngles = Vector3.zero;
	}

	public override void OnUpdate()
	{
		if( m_isVibration ){
			
			m_vibrationPassedTime += Time.fixedDeltaTime;
			
			// Envelope falling linearly from 1 to 0 over the duration; it is squared below so the
			// shake fades faster near the end.
			float slowLeper = 1 - Mathf.Clamp01( m_vibrationPassedTime / m_vibration_KeepFrame );
			
			// 0-1の範囲で表現
			float onece = (m_vibration_KeepFrame / m_vibrationNum);
			
			// 振動させる
			float temp = m_vibrationPassedTime;
			// Takes elapsed time modulo one cycle: USUALLY gives 20 cycles in 1, so one cycle is
			// 0.05, and at 0.12 temp becomes 0.02 and phi 0.4.
			while( temp > onece ){
				temp -= onece;
			}
			float phi = Mathf.Clamp01(temp / onece);
			// sin(pi*phi) - 0.5 runs from -0.5 at cycle edges to 0.5 mid-cycle, before the
			// envelope.
			m_vibration.y = ((m_vibration_MoveY_Max* (Mathf.Sin( 1f * Mathf.PI * phi ) - (0.5f))) * ( slowLeper * slowLeper ));
			
			float phi2 = Mathf.Clamp01(temp / onece);
			m_vibration.x = ((m_vibration_MoveX_Max* (Mathf.Sin( 1f * Mathf.PI * phi2 ) - (0.5f))) * ( slowLeper * slowLeper ));
			
			// On the last step the envelope is zero, so the offset written below is zero and stays
			// so, since the idle branch never writes InfluencedPosition.
			if( m_vibrationPassedTime >= m_vibration_KeepFrame ){
				m_isVibration = false;
				m_playType = VIBRATION_TYPE.NONE;
			}
			
			m_vibration.z = 0;

			InfluencedPosition = m_vibration;
		}else{
			m_vibration = Vector3.zero;
		}
	}

	/// <summary>
	/// Ignored while a higher-valued type plays; an equal or higher type restarts from zero time
	/// with newly randomised amplitudes.
	/// </summary>
	public override void StartVibration( VIBRATION_TYPE type )
	{
		if( m_playType != VIBRATION_TYPE.NONE && m_playType > type ){
			return;
		}
		
		m_vibration.y	= 0;
		m_vibration.x	= 0;
		
		m_vibrationPassedTime = 0;
		m_playType = type;
		switch( type ){
		case VIBRATION_TYPE.MICRO:
			// Arguments are cycle count, duration, x maximum, y maximum.
			SetVibrationParams(10, 0.3f , UnityEngine.Random.Range(0.10f, 0.2f), UnityEngine.Random.Range(0.10f, 0.2f));
			break;
		case VIBRATION_TYPE.FINE:
			SetVibrationParams(10, 0.3f , UnityEngine.Random.Range(0.30f, 0.4f), UnityEngine.Random.Range(0.30f, 0.4f));
			break;
		case VIBRATION_TYPE.USUALLY:
			SetVibrationParams(20, 1f , UnityEngine.Random.Range(0.70f, 1.0f), UnityEngine.Random.Range(0.70f, 1.0f));
			break;
		case VIBRATION_TYPE.MEDIUM:
			SetVibrationParams(30, 1.5f , UnityEngine.Random.Range(1.20f, 1.5f), UnityEngine.Random.Range(1.20f, 1.5f));
			break;
		case VIBRATION_TYPE.LARGE:
			SetVibrationParams(10, 2f , UnityEngine.Random.Range(1.50f, 1.7f), UnityEngine.Random.Range(1.50f, 1.7f));
			break;
		case VIBRATION_TYPE.YSHAKE1:
			SetVibrationParams(3, 0.3f , UnityEngine.Random.Range(-0.25f, 0.25f), UnityEngine.Random.Range(0.80f, 1.0f));
			break;
		case VIBRATION_TYPE.YSHAKE2:
			SetVibrationParams(4, 0.4f , UnityEngine.Random.Range(-0.5f, 0.5f), UnityEngine.Random.Range(1.80f, 2.0f));
			break;
		case VIBRATION_TYPE.XSHAKE1:
			SetVibrationParams(2, 0.3f , UnityEngine.Random.Range(0.5f, 0.7f), UnityEngine.Random.Range(-0.25f, 0.25f));
			break;
		case VIBRATION_TYPE.XSHAKE2:
			SetVibrationParams(3, 0.4f , UnityEngine.Random.Range(1.3f, 1.5f), UnityEngine.Random.Range(-0.5f, 0.5f));
			break;
		default:
			return;
		}
		m_isVibration = true;
	}

	private void SetVibrationParams(int num, float keepFrame, float moveX, float moveY)
	{
		m_vibrationNum = num;
		m_vibration_KeepFrame = keepFrame;
		m_vibration_MoveX_Max = moveX;
		m_vibration_MoveY_Max = moveY;
	}
}


/// <summary>
/// Pushes the camera along its forward axis by the distance the nested state machine reports; the
/// offset is rewritten only on moving steps.
/// </summary>
public class ZoomCameraEffect : CameraEffect
{
	ZoomEvent zoomEvent = new ZoomEvent();

	public ZoomCameraEffect(GameObject gameObject, CameraEffectComponent CameraComp) : base(gameObject, CameraComp) { }

	public override void OnStart()
	{}

	public override void OnUpdate()
	{
		if( zoomEvent.OnUpdate() ){
			InfluencedPosition = Vector3.forward * zoomEvent.NowDistance;
		}
	}

	/// <summary>
	/// The first argument is passed on as a duration, not a speed.
	/// </summary>
	public override void ZoomStart( float zoomSpeed, float targetDistance )
	{
		zoomEvent.ZoomStart( zoomSpeed, targetDistance );
	}

	/// <summary>
	/// Zooms out over the duration stored by the last start or end call.
	/// </summary>
	public override void ZoomEnd()
	{
		ZoomEnd( zoomEvent.ZoomTime );
	}
	
	public override void ZoomEnd( float zoomTime )
	{
		zoomEvent.ZoomEnd( zoomTime );
	}
	
	/// <summary>
	/// State machine Standby → ZoomIn → Zoomed → ZoomOut → Standby moving NowDistance between 0 and
	/// TargetDistance at constant speed.
	/// </summary>
	protected class ZoomEvent
	{
		public float ZoomInSpeed{get; private set;}
		public float ZoomOutSpeed{get; private set;}
		public float TargetDistance{get; private set;}
		public float NowDistance{get; private set;}
		public float ZoomTime{get; private set;}
		ZoomState NowState{get; set;}

		#region 強制リセットコマンドだよ デバッグするためなら強引にやらしてもらうよ
		public void ZoomReset()
		{
			ZoomInSpeed = 0;
			ZoomOutSpeed = ZoomInSpeed;
			TargetDistance = 0;
			NowDistance = 0;
			NowState = ZoomState.Standby;
		}
		#endregion

		/// <summary>
		/// Negative durations are logged and made positive. Speed is distance over time: target 4
		/// over 2 gives 2 per second. Setting Standby first makes ZoomIn always take effect,
		/// continuing from the current NowDistance.
		/// </summary>
		public void ZoomStart( float zoomTime, float targetDistance )
		{
			if( zoomTime < 0 ){
				Logger.Warning( "CameraZoomIn : zoomTime is minus : " + zoomTime );
				zoomTime = - zoomTime;
			}
			ZoomTime = zoomTime;
			ZoomInSpeed = targetDistance / ZoomTime;
			ZoomOutSpeed = ZoomInSpeed;
			TargetDistance = targetDistance;
			NowState = ZoomState.Standby;
			ZoomIn();
		}
		
		private void ZoomIn()
		{
			if( NowState != ZoomState.Zoomed ){
				NowState = ZoomState.ZoomIn;
			}
		}

		/// <summary>
		/// Recomputes the return speed from TargetDistance; from Standby the state does not change.
		/// </summary>
		public void ZoomEnd( float zoomTime )
		{
			if( zoomTime < 0 ){
				Logger.Warning( "CameraZoomOut : zoomTime is minus : " + zoomTime );
				zoomTime = - zoomTime;
			}
			ZoomTime = zoomTime;
			ZoomOutSpeed = TargetDistance / ZoomTime;
			ZoomOut();
		}
		
		private void ZoomOut()
		{
			if( NowState != ZoomState.Standby ){
				NowState = ZoomState.ZoomOut;
			}
		}


		/// <summary>
		/// Returns true on every moving step, including the one that snaps to the end value; the
		/// sign checks let TargetDistance be negative.
		/// </summary>
		public bool OnUpdate()
		{
			switch( NowState )
			{
			case ZoomState.ZoomIn:
				NowDistance += ZoomInSpeed * Time.fixedDeltaTime;
				if( ( ZoomInSpeed > 0 && NowDistance > TargetDistance )||
				    ( ZoomInSpeed < 0 && NowDistance < TargetDistance )){
					NowDistance = TargetDistance;
					NowState = ZoomState.Zoomed;
				}
				return true;
			case ZoomState.ZoomOut:
				NowDistance -= ZoomOutSpeed * Time.fixedDeltaTime;
				if( ( ZoomOutSpeed > 0 && NowDistance < 0 ) ||
				    ( ZoomOutSpeed < 0 && NowDistance > 0 )){
					NowDistance = 0;
					NowState = ZoomState.Standby;
				}
				return true;
			}
			
			return false;
		}

		private enum ZoomState
		{
			Standby,
			ZoomIn,
			Zoomed,
			ZoomOut
		}
		
	}
}
