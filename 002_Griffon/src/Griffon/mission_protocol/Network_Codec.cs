/*
 * Converts six mission structs to and from a positional boxed form, an object array per struct,
 * for the Lorlavik network data layer. For each struct, Box writes the fields into array slots in
 * a fixed order. Unbox asks the decoded value for its array and rebuilds the struct by reading the
 * same slot numbers. Add hands an element to a NetworkDataList together with a callback that boxes
 * it. Fields that are themselves structs go to that struct's own tag Box and Unbox, and array
 * fields go through BoxerTags.Extend, so conversion recurses down to scalars and strings. A value
 * only round-trips if Box and Unbox of the same struct keep their slot order identical.
 */
using System;
namespace Griffon.mission_protocol
{
	/// <summary>
	/// Add, Unbox and Box for personalinformation_struct. The tag parameter of Unbox and Box only
	/// selects this overload through the extension-method syntax; its value is never read.
	/// </summary>
	public static class personalinformation_structExtensions
	{
		/// <summary>
		/// The list receives the element together with a function that boxes it. The list can then
		/// box the element on demand through Box below, without knowing the struct's field layout.
		/// </summary>
		public static void Add(this Griffon.Lorlavik.NetworkDataList<personalinformation_struct> list, personalinformation_struct element)
		{
			list.Add(element, new System.Func<personalinformation_struct, object>((personalinformation_struct x) => 
			{
				// Calls the Box extension as a plain static method with the shared tag instance.
				// This is the same overload a caller reaches through
				// BoxerTag<personalinformation_struct>.Tag.Box(x).
				return Box(Griffon.Lorlavik.BoxerTag<personalinformation_struct>.Tag, x);
			}));
		}
		/// <summary>
		/// Rebuilds the struct from a ten-slot array, reading slot i for the i-th field in Box's
		/// order. For example, slot 0 is the string name, slot 5 is the signed fame, and slot 8 is
		/// the nested stamina value. Slots past index 9 are ignored. An array shorter than ten
		/// slots makes the indexing throw IndexOutOfRangeException, so no partly filled struct is
		/// returned.
		/// </summary>
		public static personalinformation_struct Unbox(this Griffon.Lorlavik.BoxerTag<personalinformation_struct> tag, Griffon.Lorlavik.IDecoded o)
		{
			// Every slot is read from this one array. A nested struct's fields arrive as a single
			// slot, which its own Unbox then splits.
			Griffon.Lorlavik.IDecoded[] a = o.UnboxArray();
			// Each field wraps its converter in a lambda that is invoked at once on its slot. The
			// conversions therefore run inside the object initializer, one field at a time in the
			// order written.
			return new personalinformation_struct
			{
				name = new System.Func<Griffon.Lorlavik.IDecoded, string>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<string>.Tag, x))(a[0]),
				guildid = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[1]),
				allianceid = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[2]),
				continuecoinnum = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[3]),
				evaluation = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[4]),
				fame = new System.Func<Griffon.Lorlavik.IDecoded, int>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<int>.Tag, x))(a[5]),
				user_id = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[6]),
				character_id = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[7]),
				stamina = new System.Func<Griffon.Lorlavik.IDecoded, stamina_struct>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTag<stamina_struct>.Tag.Unbox(x))(a[8]),
				mercenary_ai_code = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[9])
			};
		}
		/// <summary>
		/// Returns a ten-slot object array in this order: name, guildid, allianceid,
		/// continuecoinnum, evaluation, fame, user_id, character_id, stamina, mercenary_ai_code.
		/// Slot 8 holds whatever stamina_struct's own Box returns rather than its fields flattened
		/// into this array. Adding a field here needs the matching index read in Unbox above.
		/// </summary>
		public static object Box(this Griffon.Lorlavik.BoxerTag<personalinformation_struct> tag, personalinformation_struct x)
		{
			return new object[]
			{
				new System.Func<string, object>((string y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<string>.Tag, y))(x.name),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.guildid),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.allianceid),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.continuecoinnum),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.evaluation),
				new System.Func<int, object>((int y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<int>.Tag, y))(x.fame),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.user_id),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.character_id),
				new System.Func<stamina_struct, object>((stamina_struct y) => Griffon.Lorlavik.BoxerTag<stamina_struct>.Tag.Box(y))(x.stamina),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.mercenary_ai_code)
			};
		}
	}
}
namespace Griffon.mission_protocol
{
	/// <summary>
	/// The same Add, Unbox and Box pattern for status_value_struct, whose three int fields need no
	/// nested conversion.
	/// </summary>
	public static class status_value_structExtensions
	{
		/// <summary>
		/// Registers the element with a boxing callback that routes to Box below, as for the other
		/// structs in this namespace.
		/// </summary>
		public static void Add(this Griffon.Lorlavik.NetworkDataList<status_value_struct> list, status_value_struct element)
		{
			list.Add(element, new System.Func<status_value_struct, object>((status_value_struct x) => 
			{
				return Box(Griffon.Lorlavik.BoxerTag<status_value_struct>.Tag, x);
			}));
		}
		/// <summary>
		/// Reads slot 0 as total_value, slot 1 as base_value and slot 2 as add_value. Each is read
		/// on its own, so nothing here checks how the total relates to the other two. An array of
		/// fewer than three slots throws on indexing.
		/// </summary>
		public static status_value_struct Unbox(this Griffon.Lorlavik.BoxerTag<status_value_struct> tag, Griffon.Lorlavik.IDecoded o)
		{
			Griffon.Lorlavik.IDecoded[] a = o.UnboxArray();
			return new status_value_struct
			{
				total_value = new System.Func<Griffon.Lorlavik.IDecoded, int>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<int>.Tag, x))(a[0]),
				base_value = new System.Func<Griffon.Lorlavik.IDecoded, int>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<int>.Tag, x))(a[1]),
				add_value = new System.Func<Griffon.Lorlavik.IDecoded, int>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<int>.Tag, x))(a[2])
			};
		}
		/// <summary>
		/// Writes total_value, base_value and add_value into slots 0 to 2, the exact order Unbox
		/// reads them back.
		/// </summary>
		public static object Box(this Griffon.Lorlavik.BoxerTag<status_value_struct> tag, status_value_struct x)
		{
			return new object[]
			{
				new System.Func<int, object>((int y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<int>.Tag, y))(x.total_value),
				new System.Func<int, object>((int y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<int>.Tag, y))(x.base_value),
				new System.Func<int, object>((int y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<int>.Tag, y))(x.add_value)
			};
		}
	}
}
namespace Griffon.mission_protocol
{
	/// <summary>
	/// The same pattern for eventlocation, which mixes uint, string, float and bool fields with a
	/// nested vector2_xz.
	/// </summary>
	public static class eventlocationExtensions
	{
		/// <summary>
		/// The list stores the element and defers boxing to Box below through this callback.
		/// </summary>
		public static void Add(this Griffon.Lorlavik.NetworkDataList<eventlocation> list, eventlocation element)
		{
			list.Add(element, new System.Func<eventlocation, object>((eventlocation x) => 
			{
				return Box(Griffon.Lorlavik.BoxerTag<eventlocation>.Tag, x);
			}));
		}
		/// <summary>
		/// Reads ten slots. Slots 0 and 1 are eventlocid and onstageid, slot 2 is the string type,
		/// and slot 3 is the nested position decoded by vector2_xz's own tag. Slot 4 is direction,
		/// slots 5 to 7 are the floats s_x, s_y and s_z, slot 8 is the bool active, and slot 9 is
		/// triggereventid.
		/// </summary>
		public static eventlocation Unbox(this Griffon.Lorlavik.BoxerTag<eventlocation> tag, Griffon.Lorlavik.IDecoded o)
		{
			Griffon.Lorlavik.IDecoded[] a = o.UnboxArray();
			return new eventlocation
			{
				eventlocid = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[0]),
				onstageid = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[1]),
				type = new System.Func<Griffon.Lorlavik.IDecoded, string>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<string>.Tag, x))(a[2]),
				position = new System.Func<Griffon.Lorlavik.IDecoded, vector2_xz>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTag<vector2_xz>.Tag.Unbox(x))(a[3]),
				direction = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[4]),
				s_x = new System.Func<Griffon.Lorlavik.IDecoded, float>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<float>.Tag, x))(a[5]),
				s_y = new System.Func<Griffon.Lorlavik.IDecoded, float>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<float>.Tag, x))(a[6]),
				s_z = new System.Func<Griffon.Lorlavik.IDecoded, float>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<float>.Tag, x))(a[7]),
				active = new System.Func<Griffon.Lorlavik.IDecoded, bool>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<bool>.Tag, x))(a[8]),
				triggereventid = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[9])
			};
		}
		/// <summary>
		/// Emits the same ten slots in the same order as Unbox reads them. The position field is
		/// boxed as a single slot through vector2_xz's tag, while s_x, s_y and s_z each take their
		/// own slot.
		/// </summary>
		public static object Box(this Griffon.Lorlavik.BoxerTag<eventlocation> tag, eventlocation x)
		{
			return new object[]
			{
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.eventlocid),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.onstageid),
				new System.Func<string, object>((string y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<string>.Tag, y))(x.type),
				new System.Func<vector2_xz, object>((vector2_xz y) => Griffon.Lorlavik.BoxerTag<vector2_xz>.Tag.Box(y))(x.position),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.direction),
				new System.Func<float, object>((float y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<float>.Tag, y))(x.s_x),
				new System.Func<float, object>((float y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<float>.Tag, y))(x.s_y),
				new System.Func<float, object>((float y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<float>.Tag, y))(x.s_z),
				new System.Func<bool, object>((bool y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<bool>.Tag, y))(x.active),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.triggereventid)
			};
		}
	}
}
namespace Griffon.mission_protocol
{
	/// <summary>
	/// The same pattern for objecttarget_struct, three uint fields with no nesting.
	/// </summary>
	public static class objecttarget_structExtensions
	{
		/// <summary>
		/// Stores the element with a callback into Box below so the list can box it later.
		/// </summary>
		public static void Add(this Griffon.Lorlavik.NetworkDataList<objecttarget_struct> list, objecttarget_struct element)
		{
			list.Add(element, new System.Func<objecttarget_struct, object>((objecttarget_struct x) => 
			{
				return Box(Griffon.Lorlavik.BoxerTag<objecttarget_struct>.Tag, x);
			}));
		}
		/// <summary>
		/// Slot 0 is from, slot 1 is to and slot 2 is flag, each unboxed as uint.
		/// </summary>
		public static objecttarget_struct Unbox(this Griffon.Lorlavik.BoxerTag<objecttarget_struct> tag, Griffon.Lorlavik.IDecoded o)
		{
			Griffon.Lorlavik.IDecoded[] a = o.UnboxArray();
			return new objecttarget_struct
			{
				from = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[0]),
				to = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[1]),
				flag = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[2])
			};
		}
		/// <summary>
		/// Writes from, to and flag into slots 0 to 2 in the order Unbox expects.
		/// </summary>
		public static object Box(this Griffon.Lorlavik.BoxerTag<objecttarget_struct> tag, objecttarget_struct x)
		{
			return new object[]
			{
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.from),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.to),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.flag)
			};
		}
	}
}
namespace Griffon.mission_protocol
{
	/// <summary>
	/// The same pattern for equip_item_struct, whose last field is an array of prefix_struct.
	/// </summary>
	public static class equip_item_structExtensions
	{
		/// <summary>
		/// Registers the element with a boxing callback that routes to Box below.
		/// </summary>
		public static void Add(this Griffon.Lorlavik.NetworkDataList<equip_item_struct> list, equip_item_struct element)
		{
			list.Add(element, new System.Func<equip_item_struct, object>((equip_item_struct x) => 
			{
				return Box(Griffon.Lorlavik.BoxerTag<equip_item_struct>.Tag, x);
			}));
		}
		/// <summary>
		/// Slots 0 to 2 are the uints masterid, enhanced and blankslotnum. Slot 3 holds the prefix
		/// list: BoxerTags.Extend lifts the single-element prefix_struct converter into one that
		/// converts the whole slot to prefix_struct[]. How an empty or missing list decodes is
		/// decided inside Extend.
		/// </summary>
		public static equip_item_struct Unbox(this Griffon.Lorlavik.BoxerTag<equip_item_struct> tag, Griffon.Lorlavik.IDecoded o)
		{
			Griffon.Lorlavik.IDecoded[] a = o.UnboxArray();
			return new equip_item_struct
			{
				masterid = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[0]),
				enhanced = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[1]),
				blankslotnum = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[2]),
				prefix = new System.Func<Griffon.Lorlavik.IDecoded, prefix_struct[]>(Griffon.Lorlavik.BoxerTags.Extend<prefix_struct>(new System.Func<Griffon.Lorlavik.IDecoded, prefix_struct>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTag<prefix_struct>.Tag.Unbox(x))))(a[3])
			};
		}
		/// <summary>
		/// Mirrors Unbox. Three uint slots are followed by slot 3, where Extend applies
		/// prefix_struct's Box to each array element, so the array stays one slot of this struct's
		/// array.
		/// </summary>
		public static object Box(this Griffon.Lorlavik.BoxerTag<equip_item_struct> tag, equip_item_struct x)
		{
			return new object[]
			{
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.masterid),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.enhanced),
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.blankslotnum),
				new System.Func<prefix_struct[], object>(Griffon.Lorlavik.BoxerTags.Extend<prefix_struct>(new System.Func<prefix_struct, object>((prefix_struct y) => Griffon.Lorlavik.BoxerTag<prefix_struct>.Tag.Box(y))))(x.prefix)
			};
		}
	}
}
namespace Griffon.mission_protocol
{
	/// <summary>
	/// The same pattern for stage_information, which holds two nested structs and an array of uint.
	/// </summary>
	public static class stage_informationExtensions
	{
		/// <summary>
		/// Stores the element with a callback into Box below for later boxing.
		/// </summary>
		public static void Add(this Griffon.Lorlavik.NetworkDataList<stage_information> list, stage_information element)
		{
			list.Add(element, new System.Func<stage_information, object>((stage_information x) => 
			{
				return Box(Griffon.Lorlavik.BoxerTag<stage_information>.Tag, x);
			}));
		}
		/// <summary>
		/// Slot 0 is stage_noid. Slots 1 and 2 are decoded by the backgroundparam_struct and
		/// clear_condition_struct tags respectively. Slot 3 becomes a uint[] through Extend, which
		/// applies the uint converter to each element.
		/// </summary>
		public static stage_information Unbox(this Griffon.Lorlavik.BoxerTag<stage_information> tag, Griffon.Lorlavik.IDecoded o)
		{
			Griffon.Lorlavik.IDecoded[] a = o.UnboxArray();
			return new stage_information
			{
				stage_noid = new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a[0]),
				background = new System.Func<Griffon.Lorlavik.IDecoded, backgroundparam_struct>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTag<backgroundparam_struct>.Tag.Unbox(x))(a[1]),
				clearcondition = new System.Func<Griffon.Lorlavik.IDecoded, clear_condition_struct>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTag<clear_condition_struct>.Tag.Unbox(x))(a[2]),
				chainstageid = new System.Func<Griffon.Lorlavik.IDecoded, uint[]>(Griffon.Lorlavik.BoxerTags.Extend<uint>(new System.Func<Griffon.Lorlavik.IDecoded, uint>((Griffon.Lorlavik.IDecoded x) => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x))))(a[3])
			};
		}
		/// <summary>
		/// Writes stage_noid, background, clearcondition and chainstageid into slots 0 to 3. The
		/// two nested structs take one slot each, and Extend boxes each chainstageid element with
		/// the uint tag.
		/// </summary>
		public static object Box(this Griffon.Lorlavik.BoxerTag<stage_information> tag, stage_information x)
		{
			return new object[]
			{
				new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))(x.stage_noid),
				new System.Func<backgroundparam_struct, object>((backgroundparam_struct y) => Griffon.Lorlavik.BoxerTag<backgroundparam_struct>.Tag.Box(y))(x.background),
				new System.Func<clear_condition_struct, object>((clear_condition_struct y) => Griffon.Lorlavik.BoxerTag<clear_condition_struct>.Tag.Box(y))(x.clearcondition),
				new System.Func<uint[], object>(Griffon.Lorlavik.BoxerTags.Extend<uint>(new System.Func<uint, object>((uint y) => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y))))(x.chainstageid)
			};
		}
	}
}
