/*
 * Sentry AI that senses through the AIRotateBase_view on the same object and keeps its sweep state
 * and target id in that view's private-param slots. Start installs IsInLineOfSightTargetLogic as
 * the target chooser, and that chooser records the id of each target it accepts. Update saves the
 * view's packed rotation every SaveSettingsFrequency seconds. Standby drops a cached target that
 * has left the sensor area, then waits 0.2 seconds.
 */
using UnityEngine;

public class AIRotateBase : AIBase
{
	private float currentUpdateTime;
	private AIRotateBase_view m_AiView;
	private BattleData cacheTargetObject;

	/// <summary>保存設定の更新サイクル</summary>
	protected float SaveSettingsFrequency = 0.5f;

	public AIRotateBase()
	{
	}

	/// <summary>初期化処理</summary>
	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction = IsInLineOfSightTargetLogic;
	}

	/// <summary>更新処理</summary>
	protected override void Update()
	{
		base.Update();

		// 設定値の保存
		currentUpdateTime -= Time.deltaTime;
		// The timer starts at 0, so the first Update saves at once, then about every 0.5 seconds.
		if (currentUpdateTime < 0.0f)
		{
			SaveRotationSettings();
			currentUpdateTime = SaveSettingsFrequency;
		}
	}

	/// <summary>待機状態</summary>
	protected override void EnemyStandby()
	{
		AIRotateBase_view AiView = GetAiView();
		if (AiView != null)
		{
			if (cacheTargetObject != null)
			{
				if (!AiView.IsObjectInSensorArea(cacheTargetObject.gameObject))
				{
					ResetTargetId();
				}
			}
		}

		ActivateWaitAI(0.2f );


	}

	/// <summary>回転設定値の保存</summary>
	private void SaveRotationSettings()
	{
		AIRotateBase_view AiView = GetAiView();
		if (AiView == null)
		{
			return;
		}

		int value = AiView.GetRotationSettingsValue();
		SetPrivateParam(AiView.Rotation_Index, value);
	}

	/// <summary>ターゲットIDの更新</summary>
	/// <param name="targetObject"></param>
	protected void SetTargetId(BattleData targetObject)
	{
		// 保存用情報の確認
		AIRotateBase_view AiView = GetAiView();
		if (AiView == null)
		{
			return;
		}

		// ターゲットIDの更新
		int id = 0;
		if (targetObject != null)
		{
			// A null target stores 0, the value ResetTargetId treats as empty.
			id = (int)targetObject.ObjectID;
		}
		SetPrivateParam(AiView.TargetObjectID_Index, id);
		cacheTargetObject = targetObject;
	}

	/// <summary>ターゲットIDのリセット</summary>
	protected void ResetTargetId()
	{
		// 保存用情報の確認
		AIRotateBase_view AiView = GetAiView();
		if (AiView == null)
		{
			return;
		}

		// ターゲットIDがすでに設定されている場合は削除
		if (GetPrivateParam(AiView.TargetObjectID_Index) != 0)
		{
			// Both are cleared only when a non-zero id is stored; otherwise cacheTargetObject is
			// left as it is.
			SetPrivateParam(AiView.TargetObjectID_Index, 0);
			cacheTargetObject = null;
		}
	}

	protected AIRotateBase_view GetAiView()
	{
		if (m_AiView == null)
		{
			// Looked up once and cached; if the component is missing, this repeats on each call
			// and callers bail out.
			m_AiView = GetComponent<AIRotateBase_view>();
		}
		return m_AiView;
	}
	protected bool IsInLineOfSightTargetLogic(BattleData targetBattleData)
	{

		if (targetBattleData == null)
		{
			return false;
		}

		if (targetBattleData.IsDead)
		{
			return false;
		}

		//敵ではない場合
		if (BattleData.IsEnemy(battleData, targetBattleData) == false)
		{
			return false;
		}

		// 距離チェック
		float distance = float.MaxValue;
		distance = Vector3.Distance(CachedTransform.position, targetBattleData.CachedTransform.position);

		AIRotateBase_view AiView = GetAiView();
		if (AiView == null)
		{
			return false;
		}
		if (distance > AiView.SensorDistance)
		{
			return false;
		}

		// While the current target is still in range, any other candidate is rejected so the
		// sentry does not switch targets; the cone check applies to any candidate other than the current target.
		if (this.TargetObject != null)
		{
			var curDist = Vector3.Distance(CachedTransform.position, this.TargetObject.CachedTransform.position);
			if (curDist <= AiView.SensorDistance) 
				{
				if( this.TargetObject != targetBattleData) 
					{
					return false;
					}
				}
		}
		// The current target skips the cone test, so it is kept while within SensorDistance even
		// outside the view cone.
		if (this.TargetObject != targetBattleData)
		{
			// 視野にいるかのチェック
			if( ! AiView.IsObjectInLineOfSight(targetBattleData.gameObject))
			{
				return false;
			}
		}

		// ターゲットIDの更新
		SetTargetId(targetBattleData);

		// Reaching here has already stored the candidate's id through SetTargetId.
		return true;
	}
}
