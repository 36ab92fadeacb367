/*
 * Groups a CharacterInfo, a SkillInfo list and one StackedItemInfo, each null until assigned.
 */
using LitJson;

namespace Solleren.Griffon.Network
{
	using System.Collections.Generic;

	#pragma warning disable 414

	public class ResetSkillResponse {
		public CharacterInfo CharacterInfo;
		public List<SkillInfo> SkillInfos;
		public StackedItemInfo StackedItemInfo;
	}
}
