/*
 * List row for a special quest area. SetArea stores the area id and passes it, along with its
 * location record and the schedule kind, to the banner and countdown widgets. OnClick reports the
 * stored id to OnClickEvent subscribers.
 */
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;

public class SpecialQuestAreaListItem : MonoBehaviour
{
	[SerializeField]
	private OrdersListItemBanner banner;

	[SerializeField]
	private OrdersListItemRemainingTime remainingTime;

	[SerializeField]
	private UILineUpItem lineupItem;

	public event System.Action<QuestAreaIdentifier> OnClickEvent;

	private QuestAreaIdentifier areaId;

	public void SetArea(QuestAreaIdentifier areaId, SCHEDULE_KIND? kind)
	{
		this.areaId = areaId;
		var masterData = QuestAreaLocationTableHelper.GetQuestAreaLocationData(areaId);

		banner.SetArea(areaId);
		remainingTime.SetArea(masterData, kind);
	}

	public void SetListIndex(int index)
	{
		if (lineupItem != null)
		{
			lineupItem.m_listIndex = index;
		}
	}

	private void OnClick()
	{
		if (OnClickEvent != null)
		{
			OnClickEvent(areaId);
		}
	}
}
