/*
 * Anchors an enemy to a home point kept in private params as two shorts, x and z. Start reads it
 * and, when it reads as the zero vector, stores the current position and rereads it. Each time an
 * action ends it attacks a hated target near home, walks back if it is away, or stands by.
 */
using UnityEngine;

public class AIFixedPositionBase : AIBase
{
	//現ポジ保存用
	public int StartPostion_Index = 0;
	protected Vector3	 StartPostion;
	public float SensorDistance		= 5f;

	public AIFixedPositionBase()
	{
	}

	public override void Start()
	{
		base.Start();

		//初期位置の取得
		StartPostion = GetStartPOS();

		//現ポジを保存
		if (StartPostion.Equals( Vector3.zero))
		{
			SetStartPOS();	//現初期ポジ位置を保存
			StartPostion = GetStartPOS();
		}

	}
	protected override void OnActiveActionEnd()
	{
		if( IsExistHateTarget() && IsTargetInSensorDistance())
		{
			EnemyAttack();
		}
		else if( !IsInOriginalPostion())
		{
			// Offset from here to home with y dropped: home (10,0,4) seen from (7,0,6) gives
			// (3,0,-2).
			ActivateMoveAI( new Vector3( StartPostion.x - GetMyPosition().x, 0f, StartPostion.z - GetMyPosition().z), GetMyPosition(), 0.3f);
		} 
		else
		{
			EnemyStandby();
		}

	} 

	//ターゲットがセンサー範囲内か
	protected bool IsTargetInSensorDistance()
	{
		if( TargetObject == null)
		{
			return false;
		}
		// Measured from home, not from this object.
		return Vector3.Distance( StartPostion, TargetObject.CachedTransform.position) <= SensorDistance;  
	} 

	//初期位置にいるかどうか
	protected bool IsInOriginalPostion()
	{ 
		return Vector3.Distance( StartPostion, CachedTransform.position) <= 0.5f;
	} 

	private void SetStartPOS()
	{
		Vector3 pos = gameObject.transform.position;
		// The casts truncate toward zero, so an x of 3.7 is stored as 3.
		SetPrivateParamForShort(StartPostion_Index, 0, (short)pos.x);
		SetPrivateParamForShort(StartPostion_Index, 1, (short)pos.z);
	}

	private Vector3 GetStartPOS()
	{
		Vector3 pos = Vector3.zero;
		pos.x = GetPrivateParamForShort( StartPostion_Index, 0);
		pos.z = GetPrivateParamForShort( StartPostion_Index, 1);
		return pos;
	}


}
