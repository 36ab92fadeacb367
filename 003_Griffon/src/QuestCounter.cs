/*
 * Shows quest progress as current and maximum counts with an item or monster icon, fed by the
 * network receiver's quest counter updates. The panel starts hidden, appears on the first update
 * and hides again when the battle result starts.
 */
using UnityEngine;
using System.Collections;
using Game.Manager;
using Griffon.mission_protocol;
using Solleren.Griffon.Network;

public class QuestCounter : GriffonBehaviour
{
	public GameObject	m_collectObject;
	public UILabel		m_maxCountLabel;
	public UILabel		m_nowCountLabel;

	public GameObject	m_dropItemObj;
	public GameObject	m_monsterObj;

	void Awake()
	{
		BtlUIMain btlUIMain = MonoInstance<BtlUIMain>.GetInstance();
		if (btlUIMain != null)
		{
			btlUIMain.notify_result_start += new System.Action<string>(notify_result_start);
		}
	}

	void Start()
	{
		m_collectObject.SetActive( false );
		StartCoroutine("DelegateSet");
	}

	IEnumerator DelegateSet()
	{
		// The receiver is subscribed only after the NetworkManager exists, which is polled once
		// per frame.
		while (NetworkManager.GetInstance() == null)
		{
			yield return null;
		}
		NetworkManager.GetInstance().GetReceiver().update_quest_counter += update_quest_counter;
		yield break;
	}

	void Update()
	{
	}

	void OnDestroy()
	{
		BtlUIMain btlUIMain = MonoInstance<BtlUIMain>.GetInstance();
		if (btlUIMain != null)
		{
			btlUIMain.notify_result_start -= notify_result_start;
		}

		DispatcherClient receiver = NetworkManager.GetInstance().GetReceiver();
		if (receiver != null)
		{
			receiver.update_quest_counter -= update_quest_counter;
		}
	}

	void update_quest_counter(
		uint type,
		uint now_count,
		uint max_count
		)
	{
		if (!m_collectObject.IsActiveInHierarchy())
		{
			m_collectObject.SetActive(true);
		}

		if ( m_maxCountLabel != null )
		{
			m_maxCountLabel.text = max_count.ToString();
		}
		if ( m_nowCountLabel != null )
		{
			m_nowCountLabel.text = now_count.ToString();
		}

		// The raw type selects the icon: an item counter shows only the drop item icon, an enemy
		// counter shows only the monster icon, and any other value hides both.
		quest_counter_type counter_type = (quest_counter_type)type;

		if ( m_dropItemObj != null )
		{
			m_dropItemObj.SetActive( counter_type == quest_counter_type.QUEST_COUNTER_TYPE_ITEM );
		}
		if ( m_monsterObj != null )
		{
			m_monsterObj.SetActive( counter_type == quest_counter_type.QUEST_COUNTER_TYPE_ENEMY );
		}
	}

	/// <summary>
	/// バトル結果開始通知.
	/// </summary>
	/// <param name="result">結果.</param>
	void notify_result_start(string result)
	{
		gameObject.SetActive(false);
	}
}
