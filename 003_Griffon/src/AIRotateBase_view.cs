/*
 * Sweeps the object's yaw back and forth between RotateStartAngle and RotateEndAngle, or turns
 * toward the target whose id sits in private params while that target is in the sensor area.
 * Sensing tests whether a point lies in a triangle drawn from this object out to SensorDistance,
 * LineOfSightAngle wide. The sweep angle and direction pack into one int, which AIRotateBase saves
 * and OnStart reads back so the sweep resumes where it stopped.
 */
using System;
using UnityEngine;

public class AIRotateBase_view : AIViewBase
{
	/// <summary>回転状態保存ID</summary>
	[HideInInspector]
	public int Rotation_Index = 1;

	/// <summary>ターゲットオブジェクトIDの保存ID</summary>
	[HideInInspector]
	public int TargetObjectID_Index = 2;

	/// <summary>回転速度</summary>
	public float RotationTime = 10.0f;

	/// <summary>エリア警戒回転速度</summary>
	public float RotationTimeInArea = 15.0f;

	/// <summary>回転開始角度</summary>
	public float RotateStartAngle = -45f;

	/// <summary>回転終了角度</summary>
	public float RotateEndAngle = 45f;

	/// <summary>回転方向仕様の保存(false:左回転、true:右回転)</summary>
	public bool RotateClockwise = true;

	/// <summary>開始直後の角度</summary>
	public float StartRotationAngle = 0.0f;

	/// <summary>センサー距離</summary>
	public float SensorDistance = 5f;

	/// <summary>視野角</summary>
	public float LineOfSightAngle = 10f;

	//回転角度
	private float currentAngle;

	//方向反転
	private bool directionReverse;

	//状態管理
	private ObjectStateController stateCtrl;

	// ターゲット
	private BattleData targetObject;

	/// <summary>初期化処理</summary>
	protected override void OnStart()
	{
		base.OnStart();

		stateCtrl = battleData.StateCtrl;
		stateCtrl.IsFixedObjectDirectionForControl = true;

		LoadRotationSettings();
	}

	/// <summary>更新処理</summary>
	protected override void OnUpdate()
	{
		// 向きの目標値
		float? angle = 0.0f;

		// 回転速度
		float time = RotationTime * Time.deltaTime;

		// 死亡時は動かさない
		if (battleData.IsDead)
		{
			return;
		}
		// ターゲットの確認
		CheckTargetObject();

		//目標が告げられたら
		if( targetObject != null && !targetObject.IsDead && IsObjectInSensorArea(targetObject.gameObject))
		{ 			//目標角度を決める
			angle = GetAngle(targetObject.gameObject);
			//目標を見つめるが故にAIが硬直するので動的に回転速度を変更
			time = RotationTimeInArea * Time.deltaTime;
		}
		else
		{
			// ターゲット未設定の場合、通常回転処理
			angle = (directionReverse == false) ? currentAngle - 1.0f : currentAngle + 1.0f;
			// The aim is one degree past currentAngle in the sweep direction; MoveTowardsAngle
			// then turns at most RotationTime*deltaTime degrees, e.g. 10*0.02 = 0.2 per frame.
			time = RotationTime * Time.deltaTime;
			// Past a limit the direction flips and the aim goes two degrees the other way: at 44.5
			// while rising, 45.5 exceeds 45, so the aim becomes 42.5.
			if (angle.HasValue == false || ((angle.Value < RotateStartAngle || angle.Value > RotateEndAngle) == true))
			{
				directionReverse = !directionReverse;
				angle = (directionReverse == false) ? currentAngle - 2.0f : currentAngle + 2.0f;
			}
		}

		if (angle.HasValue)
		{
		currentAngle = Mathf.MoveTowardsAngle(currentAngle, angle.Value, time);
		CachedTransform.eulerAngles = new Vector3(0, currentAngle, 0);
		}
	}

	/// <summary>回転設定値の更新</summary>
	/// <param name="value"></param>
	public void SetRotationSettingsValue(int value)
	{
		// Bit 17 marks a value written by GetRotationSettingsValue; an unset param of 0 falls back
		// to the inspector start angle and direction.
		if ((value & (1 << 17)) == 0)
		{
		    directionReverse = RotateClockwise;
		    currentAngle = StartRotationAngle;
		}
		else
		{
			// The short cast sign-extends the low 16 bits, so 0xFFE2 reads back as -30; bit 16
			// holds the direction.
			this.currentAngle = (short)(value & 0x0000ffff);
			this.directionReverse = (value >> 16 & 0x00000001) == 1;
		}
	}

	/// <summary>回転設定値の取得</summary>
	/// <returns></returns>
	public int GetRotationSettingsValue()
	{
	    // Convert.ToInt16 rounds to a whole degree, so fractions are lost on save: -30.4 with the
	    // direction set packs to 0xFFE2 | 0x10000 | 0x20000 = 0x3FFE2.
	    Int32 value = Convert.ToInt16(currentAngle) & 0x0000ffff;
	    value |= (this.directionReverse ? 1 << 16 : 0);
		value |= 1 << 17;

		return value;

	}

	/// <summary>指定のゲームオブジェクトが視野範囲内にいるかのチェック</summary>
	/// <param name="gameObject"></param>
	/// <returns></returns>
	public bool IsObjectInLineOfSight(GameObject gameObject)
	{
		//視野角の半分
		float limit = LineOfSightAngle /2;

		//最小視線
		Vector3 minPos = GetVectorAt(currentAngle - limit, 0, SensorDistance);

		//最大視線
		Vector3 maxPos = GetVectorAt(currentAngle + limit, 0, SensorDistance);

		//中心（この三角形の）
		Vector3 centerPos = CachedTransform.position;

		//ターゲット視点
		Vector3 targetPos = gameObject.transform.position;

		//三角と線分の内積で判定（三角形のなかにターゲットがいるかどうか）
		return PointInTriangle(centerPos, minPos, maxPos, targetPos);
	}

	/// <summary>
	/// The cone in IsObjectInLineOfSight follows the current facing and ends in a chord, not an
	/// arc. This wedge is centred on the bearing to the object instead, so after the sweep-range
	/// check it reduces to a range test of SensorDistance times the cosine of half the view angle,
	/// about 4.98 for the defaults.
	/// </summary>
	public bool IsObjectInSensorArea(GameObject gameObject)
	{
		if (gameObject == null)
		{
			return false;
		}

		var limit = LineOfSightAngle / 2;

		var angle = GetAngle(gameObject);


		//とりうる角をこえてたらセンサー外
		// The bearing is read in the sweep's own turn, as limits such as 235 to 315 pass 180.
		if (RotateStartAngle + Mathf.Repeat(angle - RotateStartAngle, 360f) > RotateEndAngle)
		{
			// Rejected when the bearing, moved into the turn that starts at RotateStartAngle, lies
			// past RotateEndAngle: with -45 to 45, a bearing of -50 becomes -45 + 355 = 310.
			return false;
		}

		var minPos = GetVectorAt( angle - limit, 0, SensorDistance);

		var maxPos = GetVectorAt( angle + limit, 0, SensorDistance);


		var centerPos = CachedTransform.position;

		var targetPos = gameObject.transform.position;


		return PointInTriangle(centerPos, minPos, maxPos, targetPos);

	}

	/// <summary>ターゲットオブジェクトの確認</summary>
	private void CheckTargetObject()
	{
		int targetObjectId = GetPrivateParam(TargetObjectID_Index);

		// ターゲットオブジェクトが変わっているか確認、変わっていたら最新のオブジェクト情報を取得
		if ((targetObject == null) || ((targetObject != null) && (targetObjectId != targetObject.ObjectID)))
		{
			// Reloaded whenever nothing is cached or the stored id has changed, so while nothing
			// is cached the lookup repeats every frame.
			targetObject = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData( (uint)targetObjectId);
		}
	}

	/// <summary>
	/// 回転情報の取得
	/// </summary>
	private void LoadRotationSettings()
	{
		int value = GetPrivateParam(Rotation_Index);

		SetRotationSettingsValue( value);
	}

	/// <summary>自分の位置からターゲットへの方角角度取得</summary>
	/// <param name="gameObject"></param>
	/// <returns></returns>
	private float GetAngle(GameObject gameObject)
	{
		float x = (gameObject.transform.position.x - CachedTransform.position.x);
		float y = (gameObject.transform.position.z - CachedTransform.position.z);

		// Bearing in degrees from +z toward +x, the same convention as the yaw and GetVectorAt: a
		// target straight along +x gives 90.
		return Mathf.Atan2(x, y) * Mathf.Rad2Deg;
	}

	private Vector3 GetVectorAt(float xAngle, float yAngle, float distance)
	{
		// Every call here passes yAngle 0, so the y term vanishes and the point lies on this
		// object's horizontal plane.
		float x = CachedTransform.position.x + distance * Mathf.Sin(xAngle * Mathf.Deg2Rad) * Mathf.Cos(yAngle * Mathf.Deg2Rad);
		float y = CachedTransform.position.y + distance * Mathf.Sin(xAngle * Mathf.Deg2Rad) * Mathf.Sin(yAngle * Mathf.Deg2Rad);
		float z = CachedTransform.position.z + distance * Mathf.Cos(xAngle * Mathf.Deg2Rad);

		return new Vector3 (x, y, z);
	}

	/// <summary>
	/// Cross-product sign tests keep P on B's side of AC and on C's side of AB; s and t are area
	/// ratios, and a sum of at most 1 means inside.
	/// </summary>
	private bool PointInTriangle(Vector3 A, Vector3 B, Vector3 C, Vector3 P)
	{
		Vector3 v0 = B - A;
		Vector3 v1 = C - A;
		Vector3 v2 = P - A;

		Vector3 cross1 = Vector3.Cross(v1, v2);
		Vector3 cross2 = Vector3.Cross(v1, v0);

		if (Vector3.Dot(cross1, cross2) < 0.0f)
		{
			return false;
		}


		Vector3 cross3 = Vector3.Cross(v0, v2);
		Vector3 cross4 = Vector3.Cross(v0, v1);

		if (Vector3.Dot(cross3, cross4) < 0.0f)
		{
			return false;
		}

		float det = cross4.magnitude;
		float s = cross1.magnitude / det;
		float t = cross3.magnitude / det;

		if (s > 1.0f || t > 1.0f)
		{
			return false;
		}

		return s + t <= 1.0f;
	}

	private void OnDrawGizmos()
	{
		// Cyan shows the sweep limits, yellow the view cone edges and green the facing.
		DrawLine(RotateStartAngle, 0.0f		, this.SensorDistance, Color.cyan);
		DrawLine(RotateEndAngle	, 0.0f		, this.SensorDistance, Color.cyan);
		DrawLine(currentAngle - LineOfSightAngle / 2.0f, 0.0f		, this.SensorDistance, Color.yellow);
		DrawLine(currentAngle + LineOfSightAngle / 2.0f, 0.0f		, this.SensorDistance, Color.yellow);
		DrawLine(currentAngle						   , 0.0f		, this.SensorDistance, Color.green);
	}

	/// <summary>三角錐ライン描画</summary>
	/// <param name="xAngle"></param>
	/// <param name="yAngle"></param> 
	/// <param name="distance"></param>
	/// <param name="color"></param>
	private void DrawLine(float xAngle, float yAngle, float distance, Color color)
	{
		Vector3 pos = GetVectorAt(xAngle, yAngle, distance);
		Debug.DrawLine(CachedTransform.position, pos, color);
	}

}
