/*
 * Value type that wraps one int code as a quest area key, serialized as protobuf tag 1. Equality,
 * hashing and both operators compare only code, so two instances with equal codes are
 * interchangeable as dictionary keys.
 */
using ProtoBuf;
using System;

namespace GriffonData
{
    [ProtoContract]
    public struct QuestAreaIdentifier
    {
        [ProtoMember(1)]
        public int code;

        public QuestAreaIdentifier( int code ){
            this.code = code;
        }

        /// <summary>
        /// Code 0, so it also equals default(QuestAreaIdentifier).
        /// </summary>
        public static readonly QuestAreaIdentifier Default = new QuestAreaIdentifier(0);

        public override bool Equals(object obj)
        {
            return obj is QuestAreaIdentifier && Equals((QuestAreaIdentifier)obj);
        }

        public bool Equals(QuestAreaIdentifier id)
        {
            return this.code == id.code;
        }

        public override int GetHashCode()
        {
            return this.code.GetHashCode();
        }

        public static bool operator ==(QuestAreaIdentifier lhs, QuestAreaIdentifier rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator !=(QuestAreaIdentifier lhs, QuestAreaIdentifier rhs)
        {
            return !lhs.Equals(rhs);
        }

    }
}
