/*
 * Shows one icon per active condition of a battle character, driven by the activate and deactivate
 * events of that character's ConditionController. SetTarget unhooks the previous controller, hides
 * every icon, hooks the new controller and replays the conditions that are already active. Icons
 * are created lazily from the prefab into a fixed array indexed by the condition's enum value.
 * After that they are only toggled on and off, and the lineup is repositioned after each change.
 */
using UnityEngine;
using Griffon.Condition;

/// <summary>
/// 状態異常リスト.
/// </summary>
public class ConditionIconList : GriffonBehaviour
{
	/// <summary>
	/// 状態異常アイコン引き.
	/// </summary>
	public GameObject m_conditionIconPrefab;

	/// <summary>
	/// ラインナップ.
	/// </summary>
	public UILineUp	m_iconLineUp;

	/// <summary>
	/// 対象.
	/// </summary>
	private ConditionController m_target = null;

	/// <summary>
	/// アイコンリスト.
	/// </summary>
	private ConditionIcon[] m_iconList = new ConditionIcon[110];

	/// <summary>
	/// 対象設定.
	/// </summary>
	public void SetTarget(BattleData btl_data)
	{
		if (btl_data == null)
		{
			return;
		}

		// Unhooking must happen while m_target still points at the old controller; if it ran after
		// the reassignment below, the old controller would keep driving this list.
		RemoveConditionEvent();

		for (int i = 0; i < m_iconList.Length; i++)
		{
			if (m_iconList[i] != null)
			{
				m_iconList[i].gameObject.SetActive(false);
			}
		}

		if (m_iconLineUp != null)
		{
			m_iconLineUp.Reposition();
		}

		m_target = btl_data.gameObject.GetComponent<ConditionController>();

		AttachConditionEvent();

		// Conditions already active on the new target get their icons now, as their events have
		// passed.
		if (m_target != null)
		{
			foreach (var condition in m_target.GetConditionActions())
			{
				if (condition.Value.IsActive())
				{
					ConditionActivate(condition.Key, condition.Value);
				}
			}
		}
	}

	/// <summary>
	/// 破棄.
	/// </summary>
	public virtual void OnDestroy()
	{
		RemoveConditionEvent();
	}

	/// <summary>
	/// 状態異常登録.
	/// </summary>
	private void AttachConditionEvent()
	{
		if (m_target == null)
		{
			return;
		}

		m_target.ActivateEvent += new System.Action<ConditionAction, ConditionBase>(ConditionActivate);
		m_target.DeactivateEvent += new System.Action<ConditionAction>(ConditionDeactivate);
	}

	/// <summary>
	/// 状態異常解除.
	/// </summary>
	private void RemoveConditionEvent()
	{
		if (m_target == null)
		{
			return;
		}

		m_target.ActivateEvent -= new System.Action<ConditionAction, ConditionBase>(ConditionActivate);
		m_target.DeactivateEvent -= new System.Action<ConditionAction>(ConditionDeactivate);
	}

	/// <summary>
	/// 状態異常開始通知.
	/// </summary>
	/// <param name="type">状態異常.</param>
	private void ConditionActivate(ConditionAction type, ConditionBase conditionAction)
	{
		// Conditions without an icon name get no slot and no icon.
		if (string.IsNullOrEmpty(conditionAction.IconName))
		{
			return;
		}

		// The condition's enum value is its slot, so each condition type owns at most one icon; a
		// value of 5 always reuses m_iconList[5].
		int index = (int)type;

		if (m_iconList[index] == null)
		{
			GameObject obj = Instantiate(m_conditionIconPrefab) as GameObject;
			obj.transform.parent = this.gameObject.transform;
			obj.transform.localScale = m_conditionIconPrefab.transform.localScale;
			obj.transform.localPosition = Vector3.zero;

			m_iconList[index] = obj.GetComponent<ConditionIcon>();
			
			if (m_iconList[index] != null)
			{
				m_iconList[index].SetListIndex(index);
			}
		}

		// Still null when the prefab has no ConditionIcon component; the new instance stays in the
		// hierarchy but nothing is shown.
		if (m_iconList[index] == null)
		{
			return;
		}

		m_iconList[index].gameObject.SetActive(true);
		m_iconList[index].SetConditionIcon(conditionAction.IconName);

		if (m_iconLineUp != null)
		{
			m_iconLineUp.Reposition();
		}
	}

	/// <summary>
	/// 状態異常終了通知.
	/// </summary>
	/// <param name="type">状態異常.</param>
	private void ConditionDeactivate(ConditionAction type)
	{
		// The icon is only hidden, not destroyed, so a later activation of the same condition
		// reuses it.
		int index = (int)type;

		if (m_iconList[index] != null)
		{
			m_iconList[index].gameObject.SetActive(false);

			if (m_iconLineUp != null)
			{
				m_iconLineUp.Reposition();
			}
		}
	}
}
