/*
 * Shows the two PvP team scores from PvPPointModel. Start fills both labels and subscribes to the
 * model, and OnDestroy unsubscribes. On each change, a side's label is rewritten and its animation
 * played only when that side's text differs from what is shown.
 */
using UnityEngine;
using Griffon.Models;

using Griffon.mission_protocol;

public class UIBattlePvPPoint : GriffonBehaviour
{
	[SerializeField]
	private UILabel			leftPointLabel;

	[SerializeField]
	private UILabel			rightPointLabel;

	[SerializeField]
	private Animation		leftAnimTarget;

	[SerializeField]
	private Animation		rightAnimTarget;

	[SerializeField]
	private string			animClipName = string.Empty;

	// Use this for initialization
	void Start ()
	{
		var model = SingletonClass<Griffon.Models.Database>.GetInstance().GetModel<Griffon.Models.PvPPointModel>(
			Griffon.Models.PvPPointModel.ModelName);
		model.OnChanged += this.OnChangePvPPoint;

		// Point[0] feeds the left label and Point[1] feeds the right label.
		leftPointLabel.text = model.Point[0].ToString();
		rightPointLabel.text = model.Point[1].ToString();
	}

	void OnDestroy()
	{
		var model = SingletonClass<Griffon.Models.Database>.GetInstance().GetModel<Griffon.Models.PvPPointModel>(
			Griffon.Models.PvPPointModel.ModelName);
		model.OnChanged -= this.OnChangePvPPoint;
	}

	// Update is called once per frame
	void Update ()
	{

	}

	private void OnChangePvPPoint(Griffon.Models.PvPPointModel model)
	{
		string leftPoint = model.Point[0].ToString();
		// Comparing text skips unchanged sides. For example, with "3" shown and a new value of 3,
		// nothing plays, while a new value of 4 updates the label and plays the animation once.
		if (leftPointLabel.text != leftPoint)
		{
			leftPointLabel.text = leftPoint.ToString();
			ActiveAnimation.Play(leftAnimTarget, this.animClipName, AnimationOrTween.Direction.Forward);
		}

		string rightPoint = model.Point[1].ToString();
		if (rightPointLabel.text != rightPoint)
		{
			rightPointLabel.text = rightPoint;
			ActiveAnimation.Play(rightAnimTarget, this.animClipName, AnimationOrTween.Direction.Forward);
		}
	}
}
