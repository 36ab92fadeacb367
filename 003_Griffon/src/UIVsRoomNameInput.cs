using System;
using UnityEngine;

/// <summary>
/// Edits the name of the room to make: it starts from the name given, and OK hands the input on.
/// </summary>
public class UIVsRoomNameInput : WindowBase
{
	[SerializeField]
	private UIInput nameInput;

	private Action<string> onDecide;

	public void Open(string name, Action<string> on_decide)
	{
		this.nameInput.text = name;
		this.onDecide = on_decide;
		base.Open();
	}

	private void OnOK(GameObject gameobject)
	{
		if (this.onDecide != null)
		{
			this.onDecide(this.nameInput.text);
		}
		this.Close();
	}

	private void OnCancel(GameObject gameobject)
	{
		this.Close();
	}
}
