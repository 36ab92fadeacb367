// Stand-in for NGUI's UILabel (the UI widget kit, 2.x API): keeps its text, font and line width;
// nothing is drawn. Its size counts one unit a character and a line, as no glyphs are measured.
// Not NGUI's code.
using System.Linq;
using UnityEngine;

public class UILabel : UIWidget
{
	string m_text = "";

	public string text { get { return m_text; } set { m_text = value ?? ""; } }
	public UIFont font { get; set; }
	public int lineWidth { get; set; }
	public override Vector2 relativeSize
	{
		get
		{
			string[] lines = m_text.Split('\n');
			return new Vector2(Mathf.Max(1, lines.Max(l => l.Length)), lines.Length);
		}
	}
}
