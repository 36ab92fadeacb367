/*
 * Converts action_param_struct to and from the positional object arrays used by the Lorlavik
 * boxing layer, and lets the struct be appended to a NetworkDataList. Box writes the seven fields
 * in a fixed order and Unbox reads them back by the same indices, so the two lists must change
 * together.
 */
namespace Griffon.mission_protocol
{
	public static class action_param_structExtensions
	{
		public static void Add(this Lorlavik.NetworkDataList<action_param_struct> list, action_param_struct element)
		{
			// The list receives this class's Box as its converter, so each appended element is
			// boxed the same way as a standalone value.
			list.Add(element, Lorlavik.BoxerTag<action_param_struct>.Tag.Box);
		}
		
		public static action_param_struct Unbox(this Lorlavik.BoxerTag<action_param_struct> tag, Lorlavik.IDecoded o)
		{
			var v = o.UnboxArray();
			return new action_param_struct()
			{
				attacker_object_id = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[0]),
				skillid = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[1]),
				skillactionid = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[2]),
				position = Lorlavik.BoxerTag<vector2_xz_direction>.Tag.Unbox(v[3]),
				abnormal_status_flag = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[4]),
				cl_time = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<ulong>.Tag, v[5]),
				conditions = Lorlavik.BoxerTags.Extend<battle_condition_struct>(x => Lorlavik.BoxerTag<battle_condition_struct>.Tag.Unbox(x)).Invoke(v[6]),
			};
		}
		
		public static object Box(this Lorlavik.BoxerTag<action_param_struct> tag, action_param_struct x)
		{
			return new object[]
			{
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.attacker_object_id),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.skillid),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.skillactionid),
				Lorlavik.BoxerTag<vector2_xz_direction>.Tag.Box(x.position),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.abnormal_status_flag),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<ulong>.Tag, x.cl_time),
				Lorlavik.BoxerTags.Extend<battle_condition_struct>(y => Lorlavik.BoxerTag<battle_condition_struct>.Tag.Box(y)).Invoke(x.conditions),
			};
		}
	}
}
