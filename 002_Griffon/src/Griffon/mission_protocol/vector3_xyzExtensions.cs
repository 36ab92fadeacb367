namespace Griffon.mission_protocol
{
	public static class vector3_xyzExtensions
	{
		public static void Add(this Lorlavik.NetworkDataList<vector3_xyz> list, vector3_xyz element)
		{
			list.Add(element, Lorlavik.BoxerTag<vector3_xyz>.Tag.Box);
		}
		
		public static vector3_xyz Unbox(this Lorlavik.BoxerTag<vector3_xyz> tag, Lorlavik.IDecoded o)
		{
			// A decoded array with entries [1.5, 0, -2] yields x = 1.5, y = 0 and z = -2.
			var v = o.UnboxArray();
			return new vector3_xyz()
			{
				x = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<float>.Tag, v[0]),
				y = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<float>.Tag, v[1]),
				z = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<float>.Tag, v[2]),
			};
		}
		
		public static object Box(this Lorlavik.BoxerTag<vector3_xyz> tag, vector3_xyz x)
		{
			return new object[]
			{
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<float>.Tag, x.x),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<float>.Tag, x.y),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<float>.Tag, x.z),
			};
		}
	}
}
