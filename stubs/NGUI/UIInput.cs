// Stand-in for NGUI's UIInput (the UI widget kit, 2.x API): a text field whose text is its
// label's; with no keyboard nothing is typed. Not NGUI's code.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	string m_text = "";

	public UILabel label;
	public string text
	{
		get { return label != null ? label.text : m_text; }
		set { m_text = value ?? ""; if (label != null) label.text = m_text; }
	}
}
