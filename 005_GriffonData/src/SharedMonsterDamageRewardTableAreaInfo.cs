/*
 * Wraps a list of per-area shared damage reward rows under tag 1, with no logic.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GriffonData
{
    /// <summary>
    /// エリアごとの共有報酬テーブルの情報
    /// </summary>
    [ProtoContract]
    public class SharedMonsterDamageRewardTableAreaInfo
    {
        [ProtoMember(1)]
        public List<SharedMonsterDamageRewardTableInfo> Data;
    }
}
