/// <summary>
/// Keys a request by skill. It is the same as another request only when skillID is nonzero and
/// equals the other's, under the same event ID.
/// </summary>
public class UISkillTreeIconNavigationRequest : UINavigationRequest
{
	public uint skillID;

	public override bool IsSameRequest(UINavigationRequest req)
	{
		if (!base.IsSameRequest(req))
		{
			return false;
		}
		if (skillID != 0 && req.GetSkillID() == skillID)
		{
			return true;
		}
		return false;
	}

	public override uint GetSkillID()
	{
		return skillID;
	}
}
