using UnityEngine;

/// <summary>
/// The action editor's forward move: a FrontMoveData made in the editor rather than read from
/// codes, that also keeps how much of its move a preview has already sent.
/// </summary>
public class EditFrontMoveData : FrontMoveData
{
	/// <summary>The part of move already sent; EditActionObject zeroes it when a preview starts.</summary>
	public Vector3 m_subMoveData = Vector3.zero;

	public EditFrontMoveData() : base(null)
	{
	}
}
