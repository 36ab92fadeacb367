/*
 * Groups received mail, items, stacked items, user info, an error message and tutorial
 * progressions as public fields, each null until assigned.
 */
using LitJson;

namespace Solleren.Griffon.Network
{
	using System.Collections.Generic;

	#pragma warning disable 414

	public class ReceivePresentsResponse {
		public List<ReceivedMailInfo> ReceivedMailInfos;
		public List<ItemInfo> ItemInfos;
		public List<StackedItemInfo> StackedItemInfos;
		public UserInfo UserInfo;
		public string ErrorMessage;
		public List<TutorialProgression> TutorialProgressions;
	}
}
