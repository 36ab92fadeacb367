namespace Griffon.mission_protocol
{
	public static class result_share_destroy_bounty_structExtensions
	{
		public static void Add(this Lorlavik.NetworkDataList<result_share_destroy_bounty_struct> list, result_share_destroy_bounty_struct element)
		{
			list.Add(element, Lorlavik.BoxerTag<result_share_destroy_bounty_struct>.Tag.Box);
		}
		
		public static result_share_destroy_bounty_struct Unbox(this Lorlavik.BoxerTag<result_share_destroy_bounty_struct> tag, Lorlavik.IDecoded o)
		{
			// Both entries are plain uint values, with the code at index 0 and the count at index
			// 1, matching the order in Box below.
			var v = o.UnboxArray();
			return new result_share_destroy_bounty_struct()
			{
				guildstackeditem_code = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[0]),
				guildstackeditem_count = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[1]),
			};
		}
		
		public static object Box(this Lorlavik.BoxerTag<result_share_destroy_bounty_struct> tag, result_share_destroy_bounty_struct x)
		{
			return new object[]
			{
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.guildstackeditem_code),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.guildstackeditem_count),
			};
		}
	}
}
