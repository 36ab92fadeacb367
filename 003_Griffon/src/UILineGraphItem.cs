/*
 * Graph point that moves itself to a given local position and either draws its connection line to
 * the next point or hides the line when passed null.
 */
using Griffon.Models;
using UnityEngine;

public class UILineGraphItem : GriffonBehaviour
{
	[SerializeField]
	private UIConnectionLine line;

    public UIConnectionLine ConnectionLine
	{
		get
		{
			return this.line;
		}
	}

	public Vector3 PointPosition
	{
		set
		{
			gameObject.transform.localPosition = value;
		}
	}

	public void Setup( UILineGraphItem connect )
	{
		if( connect != null )
		{
			line.Hide( false );
            line.ConnectLine(gameObject.transform, connect.gameObject.transform);
		}
		else
		{
            line.Hide(true);
		}
	}
}
