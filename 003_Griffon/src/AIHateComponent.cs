using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs a mob AI's hate rules (AIBase.AddUpdateHateFor...) each frame.
/// </summary>
public class AIHateComponent : MonoBehaviour
{
	private readonly List<AIUpdateHateBase> hateControls = new List<AIUpdateHateBase>();

	public void AddHateControl(AIUpdateHateBase control)
	{
		hateControls.Add(control);
	}

	private void Update()
	{
		foreach (AIUpdateHateBase control in hateControls)
		{
			control.Update(Time.deltaTime);
		}
	}
}
