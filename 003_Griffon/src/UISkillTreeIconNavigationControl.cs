/// <summary>
/// Marks a skill tree icon whose node's master skill code equals the request's skill ID for the
/// same event. The UISkillTreeIcon is cached on the first show check, and a missing icon or node
/// reads as 0.
/// </summary>
public class UISkillTreeIconNavigationControl : UINavigationControl
{
	private UISkillTreeIcon skillIcon;

	protected override bool IsShowThisRequest(UINavigationRequest request)
	{
		if (!base.IsShowThisRequest(request))
		{
			return false;
		}
		if (skillIcon == null)
		{
			skillIcon = base.gameObject.GetComponent<UISkillTreeIcon>();
		}
		return GetSkillID() == request.GetSkillID();
	}

	protected override bool IsHideThisRequest(UINavigationRequest request)
	{
		if (!base.IsShowThisRequest(request))
		{
			return false;
		}
		return GetSkillID() == request.GetSkillID();
	}

	private uint GetSkillID()
	{
		if (skillIcon == null)
		{
			return 0u;
		}
		if (skillIcon.skillNode == null)
		{
			return 0u;
		}
		return skillIcon.skillNode.masterSkillCode;
	}
}
