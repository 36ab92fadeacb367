// Stand-in for NGUI's UICheckbox and UISlider (the UI widget kit, 2.x API): they keep the state and
// value they are given; with no input nothing toggles or slides. Not NGUI's code.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public bool isChecked { get; set; }
}

public class UISlider : MonoBehaviour
{
	float m_value = 1f;

	public float sliderValue { get { return m_value; } set { m_value = Mathf.Clamp01(value); } }
}
