/*
 * Same design as the area key, but for quests: one int code under tag 1, with Equals, GetHashCode,
 * == and != all reducing to a code comparison, so new QuestIdentifier(7) == new QuestIdentifier(7)
 * is true.
 */
using ProtoBuf;
using System;

namespace GriffonData
{
    [ProtoContract]
    public struct QuestIdentifier
    {
        [ProtoMember(1)]
        public int code;

        public QuestIdentifier(int code) {
            this.code = code;
        }

        public static readonly QuestIdentifier Default = new QuestIdentifier( 0 );

        public override bool Equals (object obj)
        {
            // Any object that is not a QuestIdentifier returns false, including null or a
            // QuestAreaIdentifier with the same code.
            return obj is QuestIdentifier && Equals ((QuestIdentifier)obj);
        }

        public bool Equals (QuestIdentifier id)
        {
            return this.code == id.code;
        }

        public override int GetHashCode ()
        {
            return this.code.GetHashCode ();
        }

        public static bool
        operator == (QuestIdentifier lhs, QuestIdentifier rhs)
        {
            return lhs.Equals (rhs);
        }

        public static bool
        operator != (QuestIdentifier lhs, QuestIdentifier rhs)
        {
            return !lhs.Equals (rhs);
        }
    }
}
