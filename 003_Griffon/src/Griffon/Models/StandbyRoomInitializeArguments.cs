/*
 * Holds nine values, including room slot details and player information arrays, as public fields
 * set by one constructor call. TemporaryLeaveModel keeps an instance from
 * OnRecvStandbyRoomInitialize for returning to the standby room.
 */
namespace Griffon.Models
{
	public class StandbyRoomInitializeArguments
	{
		public uint o0;
		public uint o1;
		public mission_protocol.questid_struct o2;
		public uint o3;
		public mission_protocol.roomslotdetail_struct[] o4;
		public mission_protocol.backgroundparam_struct o5;
		public uint o6;
		public bool o7;
		public mission_protocol.playerinformation[] o8;

		public StandbyRoomInitializeArguments(uint o0, uint o1, mission_protocol.questid_struct o2, uint o3, mission_protocol.roomslotdetail_struct[] o4, mission_protocol.backgroundparam_struct o5, uint o6, bool o7, mission_protocol.playerinformation[] o8)
		{
			this.o0 = o0;
			this.o1 = o1;
			this.o2 = o2;
			this.o3 = o3;
			this.o4 = o4;
			this.o5 = o5;
			this.o6 = o6;
			this.o7 = o7;
			this.o8 = o8;
		}
	}
}
