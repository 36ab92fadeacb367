/*
 * Response bundling user info, stacked items, tutorial progressions and an invite item together.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	public class UpdateUserNameResponse
	{
	    public UserInfo UserInfo;

	    public List<StackedItemInfo> StackeItemInfos;

	    public List<TutorialProgression> TutorialProgressions;

	    public InviteItem InviteItem;
	}
}
