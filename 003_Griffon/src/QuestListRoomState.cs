/*
 * Shows a room-status badge on a quest list entry based on the RoomInfo given to SetRoomState.
 * GetRoomState maps the room to a nullable state. SetRoomState caches that state in roomState and
 * does nothing when it has not changed. Otherwise it recolours the background sprites, sets the
 * label and plays the open animation forward when a state is present or in reverse when it is not.
 * When the animation finishes, it either starts the loop animation or hides the root.
 */
using UnityEngine;
using Solleren.Griffon.Network;

public class QuestListRoomState : MonoBehaviour {
	private enum QuestRoomState
	{
		Recruit,
		Invite,
	}

	private QuestRoomState? roomState;

	[SerializeField]
	private GameObject roomStateRoot;

	[SerializeField]
	private UISprite[] roomStateBg;

	[SerializeField]
	private UILabel roomStateLabel;

	[SerializeField]
	private Animation roomStateAnim;

	[SerializeField]
	private string roomStateOpenAnimName;

	[SerializeField]
	private string roomStateLoopAnimName;

	[SerializeField]
	private Color roomStateColorRecruit = Color.white;

	[SerializeField]
	private Color roomStateColorInvite = Color.white;

	public void SetRoomState(RoomInfo info)
	{
		var newRoomState = GetRoomState(info);

		// Nullable comparison treats null as equal to null, so repeated calls with no room leave
		// the badge alone and do not replay the reverse animation.
		if (roomState == newRoomState)
		{
			return;
		}

		roomState = newRoomState;

		//	表示設定
		if (newRoomState.HasValue)
		{
			roomStateRoot.SetActive(true);
		}

		//	募集中
		if (newRoomState == QuestRoomState.Recruit && newRoomState.HasValue)
		{
			foreach (var sprite in roomStateBg)
			{
				sprite.color = roomStateColorRecruit;
			}

			roomStateLabel.text = StringTableHelper.GetStringData(65u, 1u);
		}
		//	招待中
		else if (newRoomState == QuestRoomState.Invite && newRoomState.HasValue)
		{
			for (var i = 0; i < roomStateBg.Length; ++i)
			{
				roomStateBg[i].color = roomStateColorInvite;
			}

			roomStateLabel.text = StringTableHelper.GetStringData(65u, 2u);
		}

		//	アニメーションの再生
		if (roomStateAnim != null)
		{
			var dir = newRoomState.HasValue ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse;
			var activeAnim = ActiveAnimation.Play(roomStateAnim, roomStateOpenAnimName, dir);
			if (activeAnim != null)
			{
				// The lambda captures newRoomState, so the finish callback acts on the state of
				// the call that started the animation.
				activeAnim.onFinished = anim =>
				{
					if (newRoomState.HasValue)
					{
						anim.Reset();
						roomStateAnim.enabled = true;
						roomStateAnim.Play(roomStateLoopAnimName);
					}
					else
					{
						roomStateRoot.SetActive(false);
					}
				};
			}
		}
	}

	private QuestRoomState? GetRoomState(RoomInfo info)
	{
		// A null RoomInfo gives a null state, which SetRoomState handles as hiding the badge.
		if (info == null )
		{
			return null;
		}

		//	募集中
		if (info.RoomState == (int)ROOM_STATE.WAITING)
		{
			return QuestRoomState.Recruit;

		}

		return null;
	}

	public void DisableRoomState()
	{
		roomStateRoot.SetActive(false);
	}
}
