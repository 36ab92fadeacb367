/*
 * Holds one protobuf-net table row for an NPC: model selection by type, category and variation,
 * world position, Y rotation, per-axis scale, radius, shadow scale, action ids and a task string.
 */
using ProtoBuf;

namespace GriffonData
{
	[ProtoContract]
	public class TalkNpcTableData
	{
		[ProtoMember(1)] public int		id;
		[ProtoMember(2)] public int		modelType;
		[ProtoMember(3)] public int		category;
		[ProtoMember(4)] public int		variation;
		[ProtoMember(5)] public float	posX;
		[ProtoMember(6)] public float	posY;
		[ProtoMember(7)] public float	posZ;
		[ProtoMember(8)] public float	angleY;
		[ProtoMember(9)] public float	scaleX;
		[ProtoMember(10)] public float	scaleY;
		[ProtoMember(11)] public float	scaleZ;
		[ProtoMember(12)] public float	radius;
		[ProtoMember(13)] public float	shadowScale;
		[ProtoMember(14)] public int	idleActionID;
		[ProtoMember(15)] public int	moveActionID;
		[ProtoMember(16)] public int	breakActionID;
		/// <summary>
		/// Lower and upper bounds in seconds, paired with breakActionID and stored exactly as
		/// given.
		/// </summary>
		[ProtoMember(17)] public float	breakMinSec;
		[ProtoMember(18)] public float	breakMaxSec;
		/// <summary>
		/// protobuf-net leaves this null when the data carries no value for tag 19.
		/// </summary>
		[ProtoMember(19)] public string	task;
	}
}
