/*
 * Marks an area location whose AreaId equals the request's area ID for the same event. The
 * AreaLocation is fetched on the first show check. Before that, or when the component is absent,
 * the area reads as Default.
 */
using GriffonData;

public class UIQuestAreaNavigationControl : UINavigationControl
{
	private AreaLocation areaLocation;

	protected override bool IsShowThisRequest(UINavigationRequest request)
	{
		if (!base.IsShowThisRequest(request))
		{
			return false;
		}
		if (areaLocation == null)
		{
			areaLocation = base.gameObject.GetComponent<AreaLocation>();
		}
		return GetAreaID() == request.GetAreaID();
	}

	protected override bool IsHideThisRequest(UINavigationRequest request)
	{
		if (!base.IsShowThisRequest(request))
		{
			return false;
		}
		return GetAreaID() == request.GetAreaID();
	}

	private QuestAreaIdentifier GetAreaID()
	{
		if (areaLocation == null)
		{
			return QuestAreaIdentifier.Default;
		}
		return areaLocation.AreaId;
	}
}
