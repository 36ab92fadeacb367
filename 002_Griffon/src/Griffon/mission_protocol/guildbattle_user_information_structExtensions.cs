namespace Griffon.mission_protocol
{
	public static class guildbattle_user_information_structExtensions
	{
		public static void Add(this Lorlavik.NetworkDataList<guildbattle_user_information_struct> list, guildbattle_user_information_struct element)
		{
			list.Add(element, Lorlavik.BoxerTag<guildbattle_user_information_struct>.Tag.Box);
		}
		
		public static guildbattle_user_information_struct Unbox(this Lorlavik.BoxerTag<guildbattle_user_information_struct> tag, Lorlavik.IDecoded o)
		{
			// Entries 0, 1 and 2 of the decoded array fill guildbattlecode, hourlyentrycount and
			// pointrate, so the code expects at least three entries.
			var v = o.UnboxArray();
			return new guildbattle_user_information_struct()
			{
				guildbattlecode = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[0]),
				hourlyentrycount = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[1]),
				pointrate = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[2]),
			};
		}
		
		public static object Box(this Lorlavik.BoxerTag<guildbattle_user_information_struct> tag, guildbattle_user_information_struct x)
		{
			return new object[]
			{
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.guildbattlecode),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.hourlyentrycount),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.pointrate),
			};
		}
	}
}
