/*
 * Pairs a master category with an id to identify a string entry, marked for both protobuf-net and
 * standard .NET serialization.
 */
using System;
using ProtoBuf;
using Solleren.Griffon.Network;

namespace GriffonData
{
    [ProtoContract]
    [Serializable]
    public class StringData
    {
        [ProtoMember(1)]
        public int category;	// マスターカテゴリ
        [ProtoMember(2)]
        public int id;			// 対応する文字列
        
        public StringData()
        {
            category = 0;
            id = 0;
        }
        
        /// <summary>
        /// Stores table as category and key as id.
        /// </summary>
        public StringData(int table, int key)
        {
            this.category = table;
            this.id = key;
        }
    }
}
