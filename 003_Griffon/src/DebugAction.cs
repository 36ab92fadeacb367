/*
 * Drives timed effects from one looping animation state. The first Update caches the Animation,
 * the clip length and the camera effect, and spawns a background sound object. Later frames wrap
 * the state's time at the clip length and fire a large camera shake plus a sound prefab once per
 * loop at each of two times. Wrapping destroys both spawned sounds and clears the flags, so the
 * next loop fires again.
 */
using UnityEngine;

/// <summary>
/// デバッグアクションクラス
/// </summary>
public class DebugAction : MonoBehaviour
{
	//処理対象アニメ名
	private const string ANIM_NAME = "CA_200_1001_00000";

	//処理Timeイベント
	private const float ACTION_TIME_001 = 10.928f;
	private const float ACTION_TIME_002 = 30.728f;
	
	//処理対象アニメ
	private Animation m_castAnime;

	//アニメーの最大Time
	private float m_maxAnimTime;

	//Flag
	private bool m_isActionFlag001;
	private bool m_isActionFlag002;

	//カメラエフェクト
	private CameraEffectComponent camEffect;
	
	//処理対象SE
	private GameObject m_se001;
	private GameObject m_se002;

	/// <summary>
	/// 起動
	/// </summary>
	void Start()
	{	
	}
	/// <summary>
	/// SEアクション
	/// </summary>
	void Update()
	{
		if ( m_castAnime == null )
		{
			m_castAnime = gameObject.GetComponent<Animation>();

			m_maxAnimTime = m_castAnime.animation[ ANIM_NAME ].clip.length;

			camEffect = CameraUtil.FindCameraEffectComponent();

			var objBGM = (GameObject)GameObject.Instantiate(Resources.Load("Sound/Se/Prefabs/Se_001"));
			objBGM.name = "SubBGM";
		}
		else
		{
			float animTime = m_castAnime.animation[ ANIM_NAME ].time;

			//最大Timeを超えた場合アクションを初期して
			if	( animTime >= m_maxAnimTime )
			{
				// The overshoot is kept: with a 40 s clip and a time of 41.5, the state resumes at
				// 1.5.
				float animRemainder = animTime - m_maxAnimTime;

				m_castAnime.animation[ ANIM_NAME ].time = animRemainder;

				animTime = animRemainder;
				
				GameObject.DestroyImmediate( m_se001 );

				m_se001 = null;
				
				GameObject.DestroyImmediate( m_se002 );

				m_se002 = null;

				m_isActionFlag001 = false;
				m_isActionFlag002 = false;
			}

			//時間判定
			if		( animTime >= ACTION_TIME_001 && !m_isActionFlag001 )
			{
				// Because this is an else-if, a frame that is past both times fires only the first
				// one, and the second fires on the next frame.
				m_isActionFlag001 = true;

				camEffect.StartVibration( VIBRATION_TYPE.LARGE );
				
				m_se001 = (GameObject)GameObject.Instantiate(Resources.Load("Sound/Se/Prefabs/Se_002"));
				m_se001.name = "Se_002";
			}
			else if	( animTime >= ACTION_TIME_002 && !m_isActionFlag002 )
			{
				m_isActionFlag002 = true;

				camEffect.StartVibration( VIBRATION_TYPE.LARGE );

				m_se002 = (GameObject)GameObject.Instantiate(Resources.Load("Sound/Se/Prefabs/Se_002"));
				m_se002.name = "Se_003";
			}
		}		
	}
}
