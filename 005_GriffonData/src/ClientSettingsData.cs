/*
 * Client tuning values grouped into four nested protobuf contracts for chat room, tutorial, common
 * and world settings. Each nested class numbers its own tags from 1, and the outer class holds one
 * instance of each under tags 1 to 4.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class ClientSettingsData
    {
        [ProtoContract]
        public class ChatRoomSettings
        {
            [ProtoMember(1)]
            public int ViewFormalModelLimitCount;
            [ProtoMember(2)]
            public int ViewSimpleModelLimitCount;
            [ProtoMember(3)]
            public float ModelUpdatePitch;
            [ProtoMember(4)]
            public int RunUnloadUnusingForModelRemoveCount;
            [ProtoMember(5)]
            public int RunUnloadUnusingForModelCreateCount;
        }
        [ProtoContract]
        public class TutorialSettings
        {
            [ProtoMember(1)]
            public int PvpBeginnerPotential;
        }
        [ProtoContract]
        public class CommonSettings
        {
            [ProtoMember(1)]
            public bool UseMobPoolManager;
        }
        [ProtoContract]
        public class WorldSettings
        {
            [ProtoMember(1)]
            public int World2MaxCharacterSlot;
        }
        /// <summary>
        /// None of the four groups has an initializer, so a group missing from the data stays null
        /// and must be checked before use.
        /// </summary>
        [ProtoMember(1)]
        public ClientSettingsData.ChatRoomSettings ChatRoom;
        [ProtoMember(2)]
        public ClientSettingsData.TutorialSettings Tutorial;
        [ProtoMember(3)]
        public ClientSettingsData.CommonSettings Common;
        [ProtoMember(4)]
        public ClientSettingsData.WorldSettings World;
    }
}
