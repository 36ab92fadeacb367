/*
 * Writes a ConditionAction as a protobuf varint in field 1 and reads it back, accepting only
 * integer values 0 through 110 both ways.
 */
using System.Reflection.Emit;
using ProtoBuf.Meta;
using System.Xml.Serialization;
using ProtoBuf;

using GriffonData;
	public sealed partial class GriffonDataSerializer : TypeModel
	{
		private static void @Write(ConditionAction @a, ProtoBuf.ProtoWriter @b)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.@Variant, @b);
			int value = (int)@a;
			// Out-of-range values such as 111 or -1 are not written; an enum exception is thrown
			// instead.
			if(value >= 0 && value <= 110) {
				ProtoBuf.ProtoWriter.WriteInt32(value, @b);
			} else {
				ProtoBuf.ProtoWriter.ThrowEnumException(@b, @a);
			}
		}
		private static ConditionAction @Read(ConditionAction @a, ProtoBuf.ProtoReader @b)
		{
			ConditionAction c = default(ConditionAction);
			int d = @b.ReadInt32();
			// Same range as Write, so written values read back unchanged.
			if(d >= 0 && d <= 110) {
				c = (ConditionAction)d;
			} else {
				@b.ThrowEnumException(typeof(ConditionAction), d);
			}
			return c;
		}
	}
	
