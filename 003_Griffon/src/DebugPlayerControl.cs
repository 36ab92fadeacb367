/*
 * Walks a character from InputControl's Moved events. Start adds a BattleData, subscribes OnMoved,
 * prepares IDLE and MOVE clips, faces right and plays IDLE. OnMoved only stores the input. Each
 * FixedUpdate switches the animation, turns the model by the sign of x, moves it and zeroes the
 * vector, so movement happens only on physics steps that follow an input event. OnDestroy
 * unsubscribes.
 */
using UnityEngine;

/// <summary>
/// デバッグプレイヤーコントロールクラス
/// </summary>
public class DebugPlayerControl : MonoBehaviour 
{

	public Vector3 m_moveVector;
	public float m_moveSpeed = 4.0f;
	public DIRECTION m_NowDirection;

	BattleData dummyBattleData;
	Animation m_Animation;



	/// <summary>
	/// m_registInput stops RegistrationInput from subscribing twice.
	/// </summary>
	bool m_registInput, m_isMoving;

	
	void Start()
	{
		dummyBattleData = Griffon.Utility.AddSingleComponent<BattleData>(gameObject);
		RegistrationInput();

		m_Animation = this.gameObject.GetComponent<Animation>();
		
		if ( m_Animation == null )
		{
			m_Animation = this.gameObject.AddComponent<Animation>();
		}
		
		m_Animation.AddClip( MakePlyerAnimationClip ( MODEL_TYPE.FEMALE, WEAPON_MOTION_TYPE.RIFLE, MOTION_ID.IDLE ), "IDLE" );
		m_Animation.AddClip( MakePlyerAnimationClip ( MODEL_TYPE.FEMALE, WEAPON_MOTION_TYPE.RIFLE, MOTION_ID.MOVE ), "MOVE" );

		SetDirection( DIRECTION.RIGHT );
	
		playAnimation( MOTION_ID.IDLE );
	}

	void FixedUpdate()
	{
		UpdateMove();

		m_moveVector = Vector3.zero;
	}

	void OnDestroy()
	{
		DeregistrationInput();
	}

	private void RegistrationInput()
	{
		if ( m_registInput )
		{
			return;	
		}
		
		var input = InputControl.GetInstance();
		
		if ( input != null )
		{
			input.Moved += OnMoved;
			m_registInput = true;
		}
	}

	private void DeregistrationInput()
	{
		var input = InputControl.GetInstance();
		
		if ( input != null )
		{
			input.Moved -= OnMoved;
		}
	}

	private void OnMoved( Vector2 vec )
	{
		// The input is scaled and negated, and its y becomes z: input (1, 0) at speed 4 gives a
		// move vector of (-4, 0, 0).
		vec *= -m_moveSpeed;
		m_moveVector.Set(vec.x, 0, vec.y);
	}

	private bool UpdateMove()
	{
		if ( m_isMoving && m_moveVector == Vector3.zero )
		{
			playAnimation( MOTION_ID.IDLE );
			m_isMoving = false;
		}
		else if ( !m_isMoving && m_moveVector != Vector3.zero )
		{
			playAnimation( MOTION_ID.MOVE );
			m_isMoving = true;
		}

		// Any nonzero x chooses a facing, with negative x meaning LEFT. An x of exactly 0 keeps
		// the current facing.
		if ( Mathf.Abs (m_moveVector.x) > float.Epsilon )
		{
			DIRECTION direction = ( m_moveVector.x < 0.0f ) ? DIRECTION.LEFT : DIRECTION.RIGHT;

			if ( direction != m_NowDirection )
			{
				SetDirection( direction );
			}
		}

		_MoveUpdate( gameObject, ref m_moveVector, Time.smoothDeltaTime, dummyBattleData );

		return false;
	}

	private void SetDirection( DIRECTION direction )
	{
		// RIGHT faces yaw -90 and LEFT faces yaw 90.
		float rotY = -90.0f;

		if( direction == DIRECTION.LEFT )
		{
			rotY = 90.0f;
		}

		gameObject.transform.localRotation	= Quaternion.Euler(0, rotY, 0);

		m_NowDirection = direction;
	}

	private AnimationClip MakePlyerAnimationClip( MODEL_TYPE modelType, WEAPON_MOTION_TYPE weaponType, MOTION_ID? id )
	{
		if ( ! id.HasValue )
		{
			return null;	
		}

		// Model 1, weapon 2 and motion 3 give
		// "Assets/ExternalResources/Chara/001/anim/CA_001_02003", with no ".anim" extension.
		string animePath = string.Format( "Assets/ExternalResources/Chara/{0:d3}/anim/CA_{0:d3}_{1:d2}{2:d3}", ( (int)modelType ), ( (int)weaponType ), ( (int)id.Value  ) );

		AnimationClip anime = Game.NewResources.ResourcesManager.GetInstance().LoadPlayerAnimationClip( animePath );
		
		// Falls back to the weapon-00 clip of the same motion.
		if ( anime == null )
		{
			animePath = string.Format( "Assets/ExternalResources/Chara/{0:d3}/anim/CA_{0:d3}_{1:d2}{2:d3}", ( (int)modelType ), 0, ( (int)id.Value  ) );
			anime = Game.NewResources.ResourcesManager.GetInstance().LoadPlayerAnimationClip( animePath );
		}
		
		return anime;
	}

	void playAnimation( MOTION_ID motionID )
	{
		// Clips are looked up by the enum member's name, which matches the names given in Start.
		m_Animation.CrossFade( motionID.ToString(), 0.2f );
		m_Animation.animation.clip = m_Animation.GetClip(motionID.ToString());
	}

	bool _MoveUpdate( GameObject ctrlObject, ref Vector3 moveVector, float delta, BattleData battleData )
	{
		if( moveVector.sqrMagnitude <= 0.00001f )
		{
			return false;
		}

		if( battleData == null )
		{
			battleData = ctrlObject.GetComponent<BattleData>();
		}

		// 動く前の座標
		Vector3 deltaPosition = moveVector * delta;
		Vector3 result        = ctrlObject.transform.position + deltaPosition;
		Vector3 oldPosition   = result;
	
		Vector3 oldCenterPosition = ctrlObject.transform.position;

		CharacterController characterController = ctrlObject.GetComponent<CharacterController>();

		if( characterController != null && characterController.enabled )
		{
			characterController.Move(deltaPosition);
		}
		else
		{	
			ctrlObject.transform.position = result;
		}

		// X移動率で実際に動いた分に応じて斜め移動で行った補正を元に戻す
		if( battleData != null && battleData.IsPlayer )
		{
			// 移動補正処理
			if( Mathf.Abs(moveVector.z) < 0.2f )
			{
				if( Mathf.Abs(ctrlObject.transform.position.z - oldPosition.z) > 0.01f )
				{
					// 実際に動いた座標を元に値を逆算して戻す
					// 移動しない限界
					float moveLimit = 0.2f;
					// A nearly pure sideways move that was pushed off in z by more than 0.01 is
					// redone from the start point. It is scaled by the share of x actually covered
					// minus 0.2, clamped to 0.1..1: a planned x of 0.1 and an actual x of 0.06
					// give 0.6 - 0.2 = 0.4.
					float applyRate = (ctrlObject.transform.position.x - oldCenterPosition.x)/deltaPosition.x;

					ctrlObject.transform.position = oldCenterPosition;

					// The scaled vector is written back through ref into m_moveVector, which
					// FixedUpdate then zeroes.
					moveVector = moveVector * Mathf.Clamp((applyRate - moveLimit), 0.1f, 1.0f);


					if( characterController.enabled )
					{
						characterController.Move(moveVector*delta);
					}
					else
					{	
						characterController.gameObject.transform.position = ctrlObject.transform.position + moveVector*delta;
					}
				}
			}
		}

		// Keeps the x and z that were reached but resets y to the start height plus the move's y,
		// which is 0 for input from OnMoved. Any vertical change from the controller is discarded.
		oldPosition.z = ctrlObject.transform.position.z;
		oldPosition.x = ctrlObject.transform.position.x;

		ctrlObject.transform.position = oldPosition;

		return true;
	}
}
