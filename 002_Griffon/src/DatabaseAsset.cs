/*
 * Keeps one GriffonDatabase of game tables, read from a serialized TextAsset, and answers lookups
 * over it. GetInstance lazily creates a single shared ScriptableObject. Callers then fill Database
 * through Deserialize, DeserializeDevTextAsset or CreateDatabase, because every instance lookup
 * reads Database directly. When a key is missing, some lookups return null and others return a
 * freshly built default row, so their callers never see null. GetExchangeContentTableList instead
 * stores a new empty list in the database for an unknown key.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using GriffonData;

public class DatabaseAsset : ScriptableObject
{
    /// <summary>
    /// One shared instance: GetInstance creates it on the first call, and later calls reuse it.
    /// </summary>
    static DatabaseAsset m_databaseAsset = null;
    public GriffonDatabase Database;

    public static DatabaseAsset GetInstance()
    {
        if (null == m_databaseAsset)
        {
            m_databaseAsset = ScriptableObject.CreateInstance("DatabaseAsset") as DatabaseAsset;
        }

        return m_databaseAsset;
    }

    public void CreateDatabase()
    {
        // Replaces whatever was loaded with a newly constructed GriffonDatabase.
        Database = new GriffonDatabase();
    }

    /// <summary>
    /// TextAssetからデシリアライズする
    /// </summary>
    public void Deserialize(TextAsset asset)
    {
        var serializer = new GriffonDataSerializer();
        if (serializer == null)
        {
            Logger.Error("Failed to initialize data serializer");
            return;
        }

        // The asset's whole byte array is read in one pass as a GriffonDatabase, and the result
        // replaces Database outright.
        using (var stream = new MemoryStream(asset.bytes))
        {
            var obj = serializer.Deserialize(stream, null, typeof(GriffonDatabase));
            Database = (GriffonDatabase)obj;
            stream.Close();
        }
    }

    /// <summary>
    /// 開発用TextAssetをデシリアライズする
    /// </summary>
    public void DeserializeDevTextAsset()
    {
        // Loads the asset at GlobalConstants.GRIFFON_DATA_PATH and passes it to Deserialize, so
        // the dev data replaces Database.
        TextAsset griffonDataAsset = (TextAsset)Resources.LoadAssetAtPath(GlobalConstants.GRIFFON_DATA_PATH, typeof(Object));
        this.Deserialize(griffonDataAsset);
    }



    /// <summary>
    /// 属性耐性値を返す
    /// 
    /// <params>
    /// attacker 攻撃側の属性
    /// defender 防御側の属性
    /// </params>
    /// </summary>
    public int GetAttributeResistanceData(Solleren.Griffon.Network.ATTRIBUTE attacker, Solleren.Griffon.Network.ATTRIBUTE defender)
    {
        // Rows are indexed by the attacker attribute's enum value. An attacker past the end of the
        // table yields 0, as does a defender past the end of either the min or max array below.
        if (Database.AttributeResistanceTable.Count <= (int)attacker)
        {
            return 0;
        }

        var attributeResistanceData = Database.AttributeResistanceTable[(int)attacker];
        var ivDefender = (int)defender;

        if (attributeResistanceData.min.Length <= ivDefender ||
            attributeResistanceData.max.Length <= ivDefender)
        {
            return 0;
        }

        // Unity's integer Random.Range excludes its upper bound, so the +1 makes max reachable:
        // min 10 and max 20 give any whole number from 10 to 20. Each call draws anew, so repeated
        // calls with the same attributes can differ.
        return Random.Range(attributeResistanceData.min[ivDefender], attributeResistanceData.max[ivDefender] + 1);

    }

    /// <summary>
    /// 属性追加ダメージ割合を返す
    /// </summary>
    /// <param name="attackerAttribute"></param>
    /// <param name="defenderAttribute"></param>
    /// <returns></returns>
    public float GetAttributeAdditionalRate(int attackerAttribute, int defenderAttribute)
    {
        // Uses the same row layout as GetAttributeResistanceData, but reads a fixed addRate entry
        // for the defender instead of a random range; out-of-range indexes give 0.
        if (Database.AttributeResistanceTable.Count <= attackerAttribute)
        {
            return 0.0f;
        }

        var attributeResistanceData = Database.AttributeResistanceTable[attackerAttribute];

        if (attributeResistanceData.addRate.Length <= defenderAttribute)
        {
            return 0f;
        }

        return attributeResistanceData.addRate[defenderAttribute];
    }

    /// <summary>
    /// attackerAttributeにとって、defenderAttributeが弱点か
    /// </summary>
    /// <returns></returns>
    public bool IsWeakAttribute(int attackerAttribute, int defenderAttribute)
    {
        // An attribute counts as weak only when the additional rate is strictly positive; zero,
        // negative and missing entries all count as not weak.
        return this.GetAttributeAdditionalRate(attackerAttribute, defenderAttribute) > 0f;
    }
    /// <summary>
    /// 攻撃力パラメータを返す
    /// </summary>
    /// <param name="rank"></param>
    /// <param name="job"></param>
    /// <returns></returns>
    public BattleParameterLimitData GetBattleParameterLimitData(uint rank, Solleren.Griffon.Network.JOB? job)
    {
        // Never returns null: a null job, or no row matching both rank and job, yields a new
        // default BattleParameterLimitData.
        if (job == null)
        {
            return new BattleParameterLimitData();
        }

        var retData = Database.BattleParameterLimitTable.Find(obj => obj.rank == rank && obj.job == job);
        return retData != null ? retData : new BattleParameterLimitData();
    }

    /// <summary>
    /// 吹き飛びテーブルを返す
    /// </summary>
    /// <param name="blowOffValue"></param>
    /// <returns></returns>
    public BlowOffData GetBlowOffData(ConditionAction id, int blowOffValue)
    {
        // Values above 9 are clamped to 9 before the lookup, so 12 finds the row for 9, while
        // smaller values are searched as given. With no matching row, a new default BlowOffData is
        // returned instead of null.
        var tmpBlowOffValue = System.Math.Min(9, blowOffValue);
        var retData = Database.BlowOffTable.Find(obj => obj.id == id && obj.blowOffValue == tmpBlowOffValue);
        return retData != null ? retData : new BlowOffData();
    }

    /// <summary>
    /// デバフ表示テーブルを返す
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public DescriptionDisplayData GetDescriptionDisplayData(int id)
    {
        // Returns null when no row has this id.
        return this.Database.DescriptionDisplayTable.FirstOrDefault(x => x.id == id);
    }

    /// <summary>
    /// デバフ表示テーブルを返す
    /// </summary>
    /// <param name="ids"></param>
    /// <returns></returns>
    public List<DescriptionDisplayData> GetDescriptionDisplayData(int[] ids)
    {
        List<DescriptionDisplayData> resultList = new List<DescriptionDisplayData>();

        // The result keeps the order of ids, and an id listed twice is added twice. Ids with no
        // row are logged and skipped, so the result can be shorter than ids.
        for (int i = 0; i < ids.Length; i++)
        {
            var resultData = this.Database.DescriptionDisplayTable.Find(obj => obj.id == ids[i]);

            if (resultData != null)
            {
                resultList.Add(resultData);
            }
            else
            {
                Logger.Error(string.Format("DescriptionDisplayTable : id({0}) not found! ", ids[i]));
            }
        }

        return resultList;
    }

    /// <summary>
    /// 顔パーツの形を返す
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public FaceTypeData GetFaceTypeData(int id)
    {
        return this.Database.FaceTypeTable.FirstOrDefault(x => x.id == id);
    }

    /// <summary>
    /// 髪の形を返す
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public HairStyleData GetHairStyleData(int id)
    {
        return this.Database.HairStyleTable.FirstOrDefault(x => x.id == id);
    }

    /// <summary>
    /// 色を返す
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public HairColorData GetHairColorData(int id)
    {
        return this.Database.HairColorTable.FirstOrDefault(x => x.id == id);
    }

    /// <summary>
    /// Idから顔バリエーションを返す
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public FaceVariationData GetFaceVariationData(int id)
    {
        return Database.FaceVariationTable.FirstOrDefault(x => x.Id == id);
    }

    /// <summary>
    /// アライアンステーブルを取得
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public AllianceTableData GetAllianceTableData(int id)
    {
        AllianceTableData data = null;
        // Returns null when the dictionary has no entry for id.
        if (Database.AllianceTable.TryGetValue(id, out data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// 交換アイテムのリストを返す
    /// </summary>
    public List<ExchangeContentsItemTableInfo> GetExchangeContentsItemInfos(int code)
    {
        // Collects every row whose shopContentsCode equals code, giving an empty list rather than
        // null when none match.
        return Database.ExchangeContentsItemTable.FindAll(obj => obj.shopContentsCode == code);
    }

    /// <summary>
    /// 特定の交換品の計算情報を取得する
    /// </summary>
    public ExchangeContentTableInfo GetExchangeContentInfo(int master_exchange_code, int code)
    {
        // Goes through GetExchangeContentTableList, so an unknown master_exchange_code also
        // registers an empty list before this returns null.
        var list = this.GetExchangeContentTableList(master_exchange_code);

        ExchangeContentTableInfo info = null;
        if (!list.Infos.TryGetValue(code, out info))
        {
            return null;
        }

        return info;
    }

    /// <summary>
    /// 交換品の計算情報のリストを返す
    /// </summary>
    public ExchangeContentTableInfoList GetExchangeContentTableList(int master_exchange_code)
    {
        ExchangeContentTableInfoList list = null;

        // A missing key gets a new list that is stored in Database.ExchangeContentTable. Later
        // calls for the same code therefore get that same object, and the table gains one entry
        // per new code asked for.
        if (!Database.ExchangeContentTable.TryGetValue(master_exchange_code, out list))
        {
            list = new ExchangeContentTableInfoList();
            Database.ExchangeContentTable.Add(master_exchange_code, list);
        }

        return list;
    }

    public KNOCKBACK_DATA GetKnockbackData(int knockback_value)
    {
        // Matches knockbackValue exactly and returns default when nothing matches.
        return Database.KnockbackTable.Find(obj => obj.knockbackValue == knockback_value);
    }

    public MapInfo GetMapInfo(uint id)
    {
        MapInfo info = null;
        // A linear scan keeps the first row with this id; with none, a new default MapInfo is
        // returned rather than null.
        for (int i = 0; i < Database.MapTable.Count; i++)
        {
            if (Database.MapTable[i].id == id)
            {
                info = Database.MapTable[i];
                break;
            }
        }
        return info != null ? info : new MapInfo();
    }

    /// <summary>
    /// モブ会話情報を念のためIDで検索して返す
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetMobSpeechData(int id)
    {
        // The int id is cast to uint for the key, so -1 is looked up as 4294967295. A miss returns
        // the text "not found : " plus the original id instead of null.
        return Database.MobSpeechTable.ContainsKey((uint)id) ? Database.MobSpeechTable[(uint)id] : "not found : " + id.ToString();
    }

    /// <summary>
    /// 商品IDからアンドロイド用のデータを返す
    /// </summary>
    public AndroidBillingData GetAndroidBillingData(string productID)
    {
        AndroidBillingData data;
        // Returns null when the product ID has no entry; the guild rank, guild stacked item, icon
        // and exchange lookups below follow the same pattern.
        if (Database.AndroidBillingTable.TryGetValue(productID, out data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// ギルドランクに従ったアイテムを返す
    /// </summary>
    /// <param name="rank"></param>
    /// <returns></returns>
    public GuildRankInfo GetGuildRankInfo(int rank)
    {
        GuildRankInfo info;
        if (Database.GuildRankTable.TryGetValue(rank, out info))
        {
            return info;
        }

        return null;
    }

    /// <summary>
    /// IDからギルドスタックアイテムデータを返す
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public GuildStackedItemData GetGuildStackedItemData(uint id)
    {
        GuildStackedItemData data = null;
        if (Database.GuildStackedItemTable.TryGetValue(id, out data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// StackItemAttachDataExcelParserで作成されたアイテムデータを返す
    /// </summary>
    /// <param name="icon_id"></param>
    /// <returns></returns>
    public ItemIconData GetStackItemIconData(int icon_id)
    {
        ItemIconData data = null;
        if (Database.StackItemIconTable.TryGetValue(icon_id, out data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// StackItemAttachDataExcelParserで作成されたアイテムデータを返す
    /// </summary>
    /// <param name="icon_id">アイコンID</param>
    /// <param name="default_icon_id">デフォルトのアイコンID</param>
    /// <returns></returns>
    public ItemIconData GetStackItemIconData(int icon_id, int default_icon_id)
    {
        // Falls back to default_icon_id only when icon_id has no entry, and the result is still
        // null if both are missing.
        var icon_data = this.GetStackItemIconData(icon_id);

        if (icon_data == null)
        {
            return this.GetStackItemIconData(default_icon_id);
        }

        return icon_data;
    }

    /// <summary>
    /// レアリティの文字列を返すよ
    /// </summary>
    /// <param name="rarity"></param>
    /// <returns></returns>
    public static string GetRarityText(Solleren.Griffon.Network.RARITY rarity)
    {
        // The string ID is the rarity's numeric value plus 100 in the DATA table, so a rarity
        // whose value is 3 reads string 103.
        uint resultString = (uint)((uint)rarity + 100);
        return StringTableHelper.GetStringData((uint)StringTable.ID.DATA, resultString);
    }

    public static string GetRarityLvText(Solleren.Griffon.Network.RARITY rarity, int lv, int max_lv)
    {
        // Uses string 20 of the DATA table when lv equals max_lv and string 1 otherwise. Both are
        // formatted with an empty {0}, lv as {1} and max_lv as {2}.
        if (lv == max_lv)
        {
            return string.Format(StringTableHelper.GetStringData((uint)StringTable.ID.DATA, 20), string.Empty, lv, max_lv);
        }
        else
        {
            return string.Format(StringTableHelper.GetStringData((uint)StringTable.ID.DATA, 1), string.Empty, lv, max_lv);
        }
    }

    /// <summary>
    /// RepulsiveForceValueから対応するデータを返す処理
    /// </summary>
    /// <param name="_repulsiveForceValue"></param>
    /// <returns></returns>
    public RepulsiveForceData GetRepulsiveForceData(uint _repulsiveForceValue)
    {
        // Matches the value exactly, and a new default RepulsiveForceData stands in when nothing
        // matches.
        var retData = Database.RepulsiveForceTable.Find(obj => obj.repulsiveForceValue == _repulsiveForceValue);
        return retData != null ? retData : new RepulsiveForceData();
    }

    /// <summary>
    /// ConditionVisualData取得
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ConditionVisualData GetConditionVisualData(ConditionAction id)
    {
        ConditionVisualData data;
        if (Database.ConditionVisualTable.TryGetValue(id, out data))
        {
            return data;
        }

        // Unlike most lookups here, a miss is logged as an error before null is returned.
        Logger.Error("ConditionVisualData not Found : " + id);
        return null;
    }

    /// <summary>
    /// ロールIDで会話情報を探す
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public List<CharacterDramaData> GetCharacterDramaList(int id)
    {
        List<CharacterDramaData> list = null;
        // A miss returns a fresh empty list that is not stored back, unlike
        // GetExchangeContentTableList, so adding to it leaves Database unchanged.
        if (!Database.CharacterDramaTable.TryGetValue(id, out list))
        {
            return new List<CharacterDramaData>();
        }

        return list;
    }

    /// <summary>
    /// 交換品の定義を返す
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    public ExchangeData GetExchangeData(int code)
    {
        ExchangeData data;
        if (Database.ExchangeTable.TryGetValue(code, out data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// レアリティ別のレベルテーブルから該当データを返す処理
    /// </summary>
    /// <param name="rarity"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public EnhanceLevelData GetEnhanceLevelData(Solleren.Griffon.Network.RARITY rarity, int level)
    {
        // Finds the rarity's level list first, then the first entry with this level; the result is
        // null when either the rarity or the level is absent.
        var levelTable = GetEnhanceLevelDataList(this.Database.EnhanceLevelTable, rarity);
        return levelTable != null ? levelTable.FirstOrDefault(x => x.level == level) : null;
    }

    public static List<EnhanceLevelData> GetEnhanceLevelDataList(Dictionary<Solleren.Griffon.Network.RARITY, List<EnhanceLevelData>> table, Solleren.Griffon.Network.RARITY rarity)
    {
        // Walks every entry comparing keys, so the result equals a plain key lookup: the list for
        // rarity, or null if the table lacks it.
        var enumerator = table.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Key == rarity)
            {
                return enumerator.Current.Value;
            }
        }

        return null;
    }
}
