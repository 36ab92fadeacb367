/*
 * Cycles a chat filter through None, Room, Shout and back to None on each click. It swaps the
 * button sprite to match and sends the new value to messageListener as an OnFilterSwitch message.
 */
using Griffon.Models;
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class StandbyRoomChatFilter : GriffonBehaviour
{
	public enum Filter
	{
		None,
		Room,
		Shout
	}

	[Serializable]
	public class FilterStyle
	{
		public StandbyRoomChatFilter.Filter filter;

		public string spriteName;
	}

	[SerializeField]
	private GameObject messageListener;

	[SerializeField]
	private UISprite filterSprite;

	[SerializeField]
	private StandbyRoomChatFilter.FilterStyle[] filterStyle;

	private StandbyRoomChatFilter.Filter nowFilter;

	private void OnEnable()
	{
		this.UpdateSprite(this.GetFilterSpriteName(this.nowFilter));
	}

	private void OnClick()
	{
		if (this.nowFilter == StandbyRoomChatFilter.Filter.Shout)
		{
			this.nowFilter = StandbyRoomChatFilter.Filter.None;
		}
		else
		{
			// Relies on the enum's declared order to step None to Room to Shout.
			this.nowFilter++;
		}
		this.UpdateSprite(this.GetFilterSpriteName(this.nowFilter));
		// DontRequireReceiver means a listener without an OnFilterSwitch method raises no error.
		this.messageListener.SendMessage("OnFilterSwitch", this.nowFilter, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Returns the sprite of the first style whose filter matches, or an empty name if none does.
	/// </summary>
	private string GetFilterSpriteName(StandbyRoomChatFilter.Filter filter)
	{
		for (int i = 0; i < this.filterStyle.Length; i++)
		{
			if (this.filterStyle[i].filter == filter)
			{
				return this.filterStyle[i].spriteName;
			}
		}
		return string.Empty;
	}

	private void UpdateSprite(string spriteName)
	{
		this.filterSprite.spriteName = spriteName;
		this.filterSprite.MakePixelPerfect();
		this.filterSprite.Update();
	}
}
