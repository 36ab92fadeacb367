/*
 * Shows a countdown from the SentenceOfDeath condition received by the ConditionActivate message,
 * as ConditionParam truncated to an integer, or 0 when there is none.
 */
using UnityEngine;
using Griffon.Condition;

public class UIBtlConditionSentenceOfDeath : GriffonBehaviour {

	[SerializeField]
	UILabel CountDown;

	SentenceOfDeath sod;

	void ConditionActivate(Griffon.Condition.ConditionBase condition)
	{
		sod = condition as SentenceOfDeath;
	}

	void Update () {
		if (sod != null) {
			CountDown.text = ((int)sod.ConditionParam).ToString ("0");
		} else {
			CountDown.text = "0";
		}
	}
}
