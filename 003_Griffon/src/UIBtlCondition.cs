/*
 * Keeps a small UI above one battle unit that shows its active conditions. Setup binds the unit,
 * subscribes to its condition controller's activate and deactivate events and shows whatever is
 * already active. Each frame the UI then follows the unit's screen position. Each ConditionAction
 * maps to a child root that is shown or hidden and sent ConditionActivate or ConditionDeactivate
 * by name. When the unit is gone or pooled, the object unsubscribes and deactivates itself.
 */
using Griffon.Condition;
using UnityEngine;
using System.Collections.Generic;

public class UIBtlCondition : GriffonBehaviour
{
	/// <summary>
	/// Pairs a condition with the child object that displays it.
	/// </summary>
	private class ConditionUISet
	{
		public ConditionUISet(ConditionAction id, GameObject uiRoot)
		{
			ActionID = id;
			ConditionUIRoot = uiRoot;
		}

		public ConditionAction ActionID
		{
			get;
			private set;
		}

		public GameObject ConditionUIRoot
		{
			get;
			private set;
		}
	}

	[SerializeField]
	private float UIDepth;

	[SerializeField]
	private float ClampOffsetY = 10.0f;

	[SerializeField]
	private Vector2 UIOffet = Vector2.zero;

	[SerializeField]
	private GameObject UISentenceOfDeath;

	// 表示対象
	private BattleData owner;

	// キャッシュトランスフォーム
	private Transform CachedTransform;

	// 表示対象のUIへコネクト
	private List<ConditionUISet> ConditionUI = new List<ConditionUISet>();

	/// <summary>
	/// Only SENTENCE_OF_DEATH is mapped, so Initialize and CallRootObjectFunction pass over every
	/// other condition.
	/// </summary>
	void Awake()
	{
		// トランスフォーム キャッシュ
		CachedTransform = transform;

		// NGUIと繋げる
		ConditionUI.Add(
			new ConditionUISet(ConditionAction.SENTENCE_OF_DEATH, UISentenceOfDeath));
	}

	// セットアップ
	public void Setup(BattleData _owner)
	{
		this.owner = _owner;

		if (this.owner == null)
		{
			Logger.Error("UIBtlCondition : Owner is null");
			// A null owner leaves the object and any earlier subscriptions as they were.
			return;
		}

		// Activating here also runs Awake if the object has never been active, so the mapping
		// exists before Initialize reads it.
		gameObject.SetActive(true);
		// 条件起動通知まち受け登録
		this.owner.ConditionCtrl.ActivateEvent += this.ConditionActivate;
		this.owner.ConditionCtrl.DeactivateEvent += this.ConditionDeactivate;

		// Called after subscribing, this syncs the display with conditions that were already
		// active when Setup ran.
		Initialize();
	}

	//========================================================================
	/// <summary>
	/// 破棄されるとき
	/// </summary>
	//========================================================================
	void OnDestroy()
	{
		// 登録を解除
		Reset();
	}

	//==================================================================
	/// <summary>
	/// 管理の登録を解除
	/// </summary>
	//==================================================================
	private void Reset()
	{
		if (this.owner != null && this.owner.ConditionCtrl != null)
		{
			// Removing a handler that is not subscribed leaves the event unchanged, so Reset can
			// run more than once.
			this.owner.ConditionCtrl.ActivateEvent -= this.ConditionActivate;
			this.owner.ConditionCtrl.DeactivateEvent -= this.ConditionDeactivate;
		}
	}

	//==================================================================
	/// <summary>
	/// 死亡時の控えオブジェクトになる
	/// </summary>
	//==================================================================
	private void Dormancy()
	{
		// 表示を消しておく
		gameObject.SetActive(false);
	}

	//==================================================================
	/// <summary>
	/// 起動しているコンディションがあれば、起動する
	/// </summary>
	//==================================================================
	private void Initialize()
	{
		var ctrl = this.owner.ConditionCtrl;
		foreach (var ui in this.ConditionUI)
		{
			if (ui == null || ui.ConditionUIRoot == null) continue;

			var condition = ctrl.GetActiveCondition(ui.ActionID);
			if (condition != null)
			{
				SwitchActivate(ui.ConditionUIRoot, true, condition);
			}
			else
			{
				ui.ConditionUIRoot.SetActive(false);
			}
		}
	}

	//==================================================================
	/// <summary>
	/// 更新
	/// </summary>
	//==================================================================
	void Update()
	{
		if (this.owner == null || this.owner.IsInPool)
		{
			// 所有者がいなくなった
			// or
			// 所有者が控えオブジェクトになっていたら

			// 管理を解除して控えオブジェクトになる
			Reset();
			// Once the object is inactive Update stops, so this runs once until Setup activates it
			// again.
			Dormancy();
			return;
		}

		// UI表示位置調整
		this.UpdatePosition();
	}

	//==================================================================
	/// <summary>
	/// UI の位置調整
	/// </summary>
	//==================================================================
	private void UpdatePosition()
	{
		Vector3 pos = this.owner.CachedTransform.position;
		pos.y += this.owner.UIHeight;
		// The unit's world position, raised by UIHeight, is converted to a screen-space position
		// at UIDepth.
		CachedTransform.position = BtlUIMain.ConvertPosition3Dto2D(pos, this.UIDepth);

		Vector3 localPos = this.CachedTransform.localPosition;
		localPos.x += this.UIOffet.x;
		localPos.y += this.UIOffet.y;
		localPos.z = this.UIDepth;
		// The offset is applied in local space, z is forced to UIDepth, and the result is clamped
		// using the raised world position and ClampOffsetY.
		localPos = BtlUIMain.ClampToScreenHeight(pos, localPos, this.ClampOffsetY);

		CachedTransform.localPosition = localPos;
	}

	//==================================================================
	/// <summary>
	/// 条件起動注
	/// </summary>
	//==================================================================
	private void ConditionActivate(ConditionAction ActionId, Griffon.Condition.ConditionBase condition)
	{
		CallRootObjectFunction(true, ActionId, condition);
	}

	//==================================================================
	/// <summary>
	/// 条件停止
	/// </summary>
	//==================================================================
	private void ConditionDeactivate(ConditionAction ActionId)
	{
		CallRootObjectFunction(false, ActionId, null);
	}

	//==================================================================
	/// <summary>
	/// 条件に合わせて、ActionIDに適したオブジェクトを表示/非表示にする
	/// </summary>
	//==================================================================
	private void CallRootObjectFunction(bool isActivate, ConditionAction ActionId, Griffon.Condition.ConditionBase condition)
	{
		foreach (ConditionUISet ui in this.ConditionUI)
		{
			if (ui.ActionID == ActionId && (ui.ConditionUIRoot != null) == true)
			{
				// 切り替え
				SwitchActivate(ui.ConditionUIRoot, isActivate, condition);
				// Only the first matching entry is switched.
				break;
			}
		}
	}

	//==================================================================
	/// <summary>
	///  起動停止
	/// </summary>
	//==================================================================
	private void SwitchActivate(GameObject ConditionUIRoot, bool isActivate, Griffon.Condition.ConditionBase condition)
	{
		if (isActivate == true)
		{
			ConditionUIRoot.SetActive(true);
			// DontRequireReceiver lets a root with no handler be shown without an error.
			ConditionUIRoot.SendMessage("ConditionActivate", condition, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			// The message goes out before the root is hidden, so in both branches it is sent while
			// the root is active.
			ConditionUIRoot.SendMessage("ConditionDeactivate", SendMessageOptions.DontRequireReceiver);
			ConditionUIRoot.SetActive(false);
		}
	}
}
