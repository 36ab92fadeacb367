/*
 * Serializable description of one quest area: display fields, boss data, reward item arrays,
 * campaign state and bounty, a chat flag, placement on a page, the parent area and daily-quest
 * fields. It holds no logic. protobuf-net reads and writes each field by its tag number, not by
 * declaration order, so the tags must stay fixed while the declarations may move.
 */
using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    [ProtoContract]
    public class QuestAreaLocationData
    {
        /// <summary>
        /// C# constants are compiled into the code that reads them, so a changed value reaches
        /// other assemblies only after they are rebuilt.
        /// </summary>
        public const int MaxItemNum = 3;
        public const int MaxCampaignItemNum = 4;

        [ProtoMember(1)]
        public QuestAreaIdentifier id;

        /// <summary>
        /// Tag 16 sits out of declaration order, which does not affect the wire format.
        /// </summary>
        [ProtoMember(16)]
        public DIFFICULTY difficulty;

        [ProtoMember(2)]
        public string name;

        [ProtoMember(3)]
        public int icon;

        [ProtoMember(4)]
        public int backgroundId;

        [ProtoMember(5)]
        public ATTRIBUTE attribute;

        [ProtoMember(7)]
        public ATTRIBUTE bossAttribute;

        [ProtoMember(8)]
        public uint bossMonsterID;

        [ProtoMember(9)]
        public string bossName;

        [ProtoMember(10)]
        public QuestIdentifier bossQuestId;

        [ProtoMember(11)]
        public QuestItemType[] itemTypes;

        /// <summary>
        /// Serialized independently of itemTypes; nothing here keeps the two lengths equal, and
        /// protobuf-net may read an empty array back as null.
        /// </summary>
        [ProtoMember(12)]
        public int[] itemCodes;

        [ProtoMember(13)]
        public bool isCurrentCampaignArea;

        [ProtoMember(14)]
        public CAMPAIGN_TYPE campaignType;

        [ProtoMember(15)]
        public int campaignCode;

        //  キャンペーン限定クリア報酬（クエストクリア報酬と同じ形式で定義）

        [ProtoMember(17)]
        public int campaignBountyGold;

        [ProtoMember(18)]
        public int campaignBountyExp;

        [ProtoMember(19)]
        public int campaignBountyPoint;

        [ProtoMember(20)]
        public QuestItemType[] campaignBountyItemTypes;

        [ProtoMember(21)]
        public int[] campaignBountyItemCodes;

        [ProtoMember(22)]
        public bool enableChat;

        // ユニオン画面表示用
        [ProtoMember(23)]
        public int page;

        [ProtoMember(24)]
        public int posx;

        [ProtoMember(25)]
        public int posy;

        /// <summary>
        /// Compared by code alone, so any instance with code 0 equals QuestAreaIdentifier.Default.
        /// </summary>
        [ProtoMember(26)]
        public QuestAreaIdentifier parentAreaId;

        /// <summary>
        /// エリア名の下に表示される、このエリアの画像に対する説明文
        /// </summary>
        [ProtoMember(27)]
        public string description;
        
        /// <summary>
        /// 日替わりクエストで各曜日毎の表示スプライトのネーミングルールに従っているスプライト名称の一部分
        /// スプライト名の-以降の部分のみが格納されます
        /// </summary>
        [ProtoMember(28)]
        public string dailyQuestSpriteName;

        /// <summary>
        /// 日替わりクエストで使用するプロパティ
        /// 日替わりクエストが開催される曜日が格納されます
        /// </summary>
        [ProtoMember(29)]
        public int dayOfTheWeek;

        /// <summary>
        /// 交流戦クエストかどうかのフラグ
        /// </summary>
        [ProtoMember(30)]
        public bool isNpcBattleQuest;
    }
}
