// Stand-in for NGUI's UIButtonMessage (the UI widget kit, 2.x API): when the object is clicked,
// pressed or released (the OnClick/OnPress messages NGUI's event camera would send), it sends its
// function name to its target (itself when none), as NGUI does. Not NGUI's code.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger { OnClick, OnPress = 3, OnRelease }

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	void OnClick() { if (enabled && trigger == Trigger.OnClick) Send(); }
	void OnPress(bool isPressed)
	{
		if (enabled && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))) Send();
	}
	void Send()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		(target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
