/*
 * Keeps one PartyMemberStatus row per party teammate under this object and updates the rows
 * whenever ActionPartyManager reports a member list change. The whole panel is hidden when the
 * battle result starts. The manager may not exist during Awake, so a coroutine polls for it once
 * per frame before subscribing.
 */
using UnityEngine;
using System.Collections;
using Game.Manager;
using System.Collections.Generic;
using Game.Action;

public class PartyStatus : GriffonBehaviour
{

	[SerializeField]
	private UILineUp lineup;

	[SerializeField]
	private GameObject partyMemberItemPrefab;

	/// <summary>
	/// 起動時実行.
	/// </summary>
	void Awake()
	{
		BtlUIMain btlUIMain = MonoInstance<BtlUIMain>.GetInstance();
		if (btlUIMain != null)
		{
			btlUIMain.notify_result_start += new System.Action<string>(notify_result_start);
		}
		StartCoroutine("WaitNotifyAction");
	}

	/// <summary>
	/// 開始時実行.
	/// </summary>
	void Start()
	{
	}

	/// <summary>
	/// 更新.
	/// </summary>
	void Update()
	{
	}
	
	IEnumerator WaitNotifyAction()
	{
		while (ManagerBase<ActionPartyManager>.GetInstance() == null)
		{
			yield return null;
		}
		ActionPartyManager.GetInstance().ActionUpdateMember += NotifyUpdateMember;
	}

	/// <summary>
	/// 終了時.
	/// </summary>
	void OnDestroy()
	{
		BtlUIMain btlUIMain = MonoInstance<BtlUIMain>.GetInstance();
		if (btlUIMain != null)
		{
			btlUIMain.notify_result_start -= notify_result_start;
		}
		ActionPartyManager manager = ManagerBase<ActionPartyManager>.GetInstance();
		if (manager != null)
		{
			manager.ActionUpdateMember -= NotifyUpdateMember;
		}
	}

	private void NotifyUpdateMember(List<ActionPartyManager.MemberInfo> member_info)
	{
		// 上限アップを予定して上限に信用性がないので、
		// パーティー人数の情報をこのスクリプトで更新すると辻褄が合わなくなる。
		PartyMemberStatus[] memberStatuses = this.gameObject.GetComponentsInChildren<PartyMemberStatus>();
		// Existing rows are reused in child order, and the local player and members of other teams
		// are skipped. With 3 rows and 2 eligible members, rows 0 and 1 get members and row 2 is
		// cleared; with 4 eligible members, a fourth row is created from the prefab.
		int Count = memberStatuses.Length;
		int index = 0;
		foreach (ActionPartyManager.MemberInfo member in member_info)
		{
			if (member.IsSelf() || !CharaManager.IsMyTeammate(member.PlayerInfo.baseinfo.teamid))
			{
				continue;
			}

			PartyMemberStatus partyMemberStatus = null;

			if (Count <= index)
			{
				GameObject obj = Instantiate(partyMemberItemPrefab) as GameObject;
				if (obj != null)
				{
					obj.transform.parent = this.gameObject.transform;
					obj.transform.localPosition = partyMemberItemPrefab.transform.localPosition;
					obj.transform.localScale = partyMemberItemPrefab.transform.localScale;
					partyMemberStatus = obj.GetComponent<PartyMemberStatus>();
				}
				else
				{
					// A failed instantiation returns at once, before leftover rows are cleared and
					// before the lineup is repositioned.
					return;
				}
			}
			else
			{
				partyMemberStatus = memberStatuses[index];
			}

			// The lineup index comes from the member's object id rather than the loop position.
			partyMemberStatus.LineupIndex = (int)member.PlayerInfo.objectid;
			partyMemberStatus.Target = member;
			index++;
		}

		for (; index < Count; index++)
		{
			memberStatuses[index].Target = null;
		}

		UpdateLine();
	}

	/// <summary>
	/// ライン更新.
	/// </summary>
	private void UpdateLine()
	{
		if (lineup != null)
		{
			lineup.Reposition();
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
