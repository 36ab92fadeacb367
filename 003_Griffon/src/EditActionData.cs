using System.Collections.Generic;

/// <summary>
/// The action editor's action: an ActionData made in the editor rather than read from codes, with
/// the lists EditActionObject previews (effects, hits, forward moves, sounds and events).
/// </summary>
public class EditActionData : ActionData
{
	public List<EditDrawEffectData> m_listEditDrawEffectData = new List<EditDrawEffectData>();
	public List<EditHitData> m_listEditHitData = new List<EditHitData>();
	public List<EditFrontMoveData> m_listEditFrontMoveData = new List<EditFrontMoveData>();
	public List<EditSeData> m_listEditSeData = new List<EditSeData>();
	public List<EditEventData> m_listEditEventData = new List<EditEventData>();

	public EditActionData() : base(null)
	{
	}
}
