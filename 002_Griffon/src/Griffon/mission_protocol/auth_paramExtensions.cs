namespace Griffon.mission_protocol
{
	/// <summary>
	/// Converts auth_param to and from a positional boxed array. The field order here is the wire
	/// order, so Box and Unbox must stay in step.
	/// </summary>
	public static class auth_paramExtensions
	{
		// @GRIFFON_IMPL_FIELD auth_param AddField auth_param
		public static void Add(this Griffon.Lorlavik.NetworkDataList<auth_param> list, auth_param element) { list.Add(element, x => Box(Griffon.Lorlavik.BoxerTag<auth_param>.Tag, x)); }
		// @GRIFFON_IMPL_UNBOXER auth_param
		public static auth_param Unbox(this Griffon.Lorlavik.BoxerTag<auth_param> tag, Griffon.Lorlavik.IDecoded o)
		{
			// Fields are read by position rather than by name. Element 0 is roomtoken, 1 is
			// charactertoken, 2 is characterprimaryid and 3 is passcode.
			var t = o.UnboxArray();
			return new auth_param {
				roomtoken = ((System.Func<Griffon.Lorlavik.IDecoded, string>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<string>.Tag, x)))(t[0]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND auth_param AddField string roomtoken
				charactertoken = ((System.Func<Griffon.Lorlavik.IDecoded, string>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<string>.Tag, x)))(t[1]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND auth_param AddField string charactertoken
				characterprimaryid = ((System.Func<Griffon.Lorlavik.IDecoded, uint>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)))(t[2]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND auth_param AddField uint characterprimaryid
				passcode = ((System.Func<Griffon.Lorlavik.IDecoded, string>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<string>.Tag, x)))(t[3]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND auth_param AddField string passcode
			};
		}
		// @GRIFFON_IMPL_BOXER auth_param
		public static object Box(this Griffon.Lorlavik.BoxerTag<auth_param> tag, auth_param x)
		{
			// This must keep the same order that Unbox reads. Swapping two string entries would
			// still compile but would silently exchange the tokens.
			return new object[] { ((System.Func<string, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<string>.Tag, y)))(x.roomtoken), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND auth_param AddField string roomtoken
				((System.Func<string, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<string>.Tag, y)))(x.charactertoken), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND auth_param AddField string charactertoken
				((System.Func<uint, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y)))(x.characterprimaryid), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND auth_param AddField uint characterprimaryid
				((System.Func<string, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<string>.Tag, y)))(x.passcode), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND auth_param AddField string passcode
			};
		}
	}
}
