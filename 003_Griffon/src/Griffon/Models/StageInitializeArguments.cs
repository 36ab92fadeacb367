/*
 * Holds seven values from a single constructor call as public fields. TemporaryLeaveModel stores
 * one instance in OnRecvQuestStageInitialize for returning to a stage.
 */
namespace Griffon.Models
{
	public class StageInitializeArguments
	{
		public uint o0;
		public uint o1;
		public mission_protocol.questid_struct o2;
		public uint o3;
		public mission_protocol.eventlocation[] o4;
		public mission_protocol.stage_information[] o5;
		public uint[] o6;

		public StageInitializeArguments(uint o0, uint o1, mission_protocol.questid_struct o2, uint o3, mission_protocol.eventlocation[] o4, mission_protocol.stage_information[] o5, uint[] o6)
		{
			this.o0 = o0;
			this.o1 = o1;
			this.o2 = o2;
			this.o3 = o3;
			this.o4 = o4;
			this.o5 = o5;
			this.o6 = o6;
		}
	}
}
