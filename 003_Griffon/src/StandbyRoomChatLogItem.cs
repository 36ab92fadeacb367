/*
 * Draws one chat log row either as a player line, with nickname and message in one color, or as a
 * system line, showing only the labels that form needs.
 */
using UnityEngine;

public class StandbyRoomChatLogItem : GriffonBehaviour
{
	[SerializeField]
	private UILabel nickname;

	[SerializeField]
	private UILabel message;

	[SerializeField]
	private UILabel systemMessage;

	/// <summary>
	/// Set tolerates an unassigned systemMessage. SetSystemMessage requires it to be assigned.
	/// </summary>
	public void Set(string _nickname, string _message, Color color)
	{
		if (this.systemMessage != null)
		{
			this.systemMessage.cachedGameObject.SetActive(false);
		}
		this.nickname.cachedGameObject.SetActive(true);
		this.message.cachedGameObject.SetActive(true);
		this.nickname.text = _nickname;
		this.nickname.color = color;
		this.message.text = _message;
		this.message.color = color;
	}

	public void SetSystemMessage(string _message)
	{
		this.systemMessage.cachedGameObject.SetActive(true);
		this.nickname.cachedGameObject.SetActive(false);
		this.message.cachedGameObject.SetActive(false);
		this.systemMessage.text = _message;
	}
}
