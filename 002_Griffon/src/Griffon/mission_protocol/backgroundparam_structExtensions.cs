namespace Griffon.mission_protocol
{
	public static class backgroundparam_structExtensions
	{
		public static void Add(this Lorlavik.NetworkDataList<backgroundparam_struct> list, backgroundparam_struct element)
		{
			list.Add(element, Lorlavik.BoxerTag<backgroundparam_struct>.Tag.Box);
		}
		
		public static backgroundparam_struct Unbox(this Lorlavik.BoxerTag<backgroundparam_struct> tag, Lorlavik.IDecoded o)
		{
			var v = o.UnboxArray();
			return new backgroundparam_struct()
			{
				modelid = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[0]),
				musicid = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[1]),
			};
		}
		
		public static object Box(this Lorlavik.BoxerTag<backgroundparam_struct> tag, backgroundparam_struct x)
		{
			// Index 0 is modelid and index 1 is musicid; Unbox reads the same indices, so swapping
			// entries here would swap the two ids after a round trip.
			return new object[]
			{
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.modelid),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.musicid),
			};
		}
	}
}
