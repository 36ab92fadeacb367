namespace Griffon.mission_protocol
{
	public static class private_drop_structExtensions
	{
		public static void Add(this Lorlavik.NetworkDataList<private_drop_struct> list, private_drop_struct element)
		{
			list.Add(element, Lorlavik.BoxerTag<private_drop_struct>.Tag.Box);
		}
		
		public static private_drop_struct Unbox(this Lorlavik.BoxerTag<private_drop_struct> tag, Lorlavik.IDecoded o)
		{
			var v = o.UnboxArray();
			return new private_drop_struct()
			{
				itemtype = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[0]),
				itemcode = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[1]),
				value = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[2]),
			};
		}
		
		public static object Box(this Lorlavik.BoxerTag<private_drop_struct> tag, private_drop_struct x)
		{
			// This entry order is the layout Unbox depends on; a field added here needs the same
			// index in Unbox.
			return new object[]
			{
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.itemtype),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.itemcode),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.value),
			};
		}
	}
}
