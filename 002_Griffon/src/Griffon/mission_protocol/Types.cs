using System;

namespace Griffon.mission_protocol
{
    /// <summary>
    /// Every record here is a value type: assigning or passing one copies its fields, so edit array
    /// elements in place (arr[i].x = v) rather than through a local copy.
    /// </summary>
    [Serializable()]
    public struct recovery_hp_object_struct
    {
        public uint objectid;
        public int recoveryvalue;
        public uint lasthp;
    }

    [Serializable()]
    public struct request_regenerate_parts_struct
    {
        public uint parentobjectid;
        public uint partsobjectid;
        /// <summary>
        /// Array fields are null in a default-constructed struct. Copying the struct shares the
        /// same array instance, not its elements.
        /// </summary>
        public uint[] privateflag;
        public uint recoverypercentage;
        public battle_condition_struct[] condition;
    }

    [Serializable()]
    public struct respawn_param_struct
    {
        public uint playerobjectid;
        public uint last_respawncount;
        /// <summary>
        /// Both counts are unsigned, so a remaining count worked out as max minus last wraps to a
        /// huge value if last ever exceeds max.
        /// </summary>
        public uint max_respawncount;
        /// <summary>
        /// 引き継ぐコイン数
        /// </summary>
        public uint coinnum;
        /// <summary>
        /// 復活中で必要なオーブ
        /// </summary>
        public uint respawn_need_stone;
        /// <summary>
        /// 所持オーブ
        /// </summary>
        public uint stone;
        /// <summary>
        /// 残りリスポーン時間(ミリ秒で時間足りないのとで)
        /// </summary>
        public ulong respawntime;
        /// <summary>
        /// イベントを使用したものならそのコストタイプ
        /// </summary>
        public uint coin_consumption_mode;
    }

    [Serializable()]
    public struct respawn_practitioner_struct
    {
        /// <summary>
        /// オブジェクトID
        /// </summary>
        public uint objectid;
        /// <summary>
        /// 使用するアイテムコード(0の場合は必ず定式者のセットアップで設定されたコードを使う)
        /// </summary>
        public uint useitemcode;
        /// <summary>
        /// 使用するアイテムの個数
        /// </summary>
        public uint useitemnum;
    }

    [Serializable()]
    public struct response_regenerate_parts_struct
    {
        public uint parentobjectid;
        public uint partsobjectid;
        public uint lasthp;
        public battle_condition_struct[] condition;
    }

    /// <summary>
    /// Worked example for the sum noted on getpoint: basepoint 100, addpoint 20 and bonuspoint 30
    /// give getpoint 150. All point fields are signed int.
    /// </summary>
    [Serializable()]
    public struct result_campaign_point
    {
        /// <summary>
        /// キャンペーンタイプ
        /// </summary>
        public uint campaign_type;
        /// <summary>
        /// キャンペーンコード
        /// </summary>
        public uint campaign_code;
        /// <summary>
        /// 元々のポイント量
        /// </summary>
        public int basepoint;
        /// <summary>
        /// 追加ポイント量(基礎ポイントを納品数で割ったもの)
        /// </summary>
        public int addpoint;
        /// <summary>
        /// 補正率　倍定数で基礎レベル(+アイテム補正)*(+調査力補正)
        /// </summary>
        public int bonusrate;
        /// <summary>
        /// ボーナスポイント量(追加ポイントの20×15(調査力)
        /// </summary>
        public int bonuspoint;
        /// <summary>
        /// 獲得ポイント量　baseとaddとbonusの合計
        /// </summary>
        public int getpoint;
        /// <summary>
        /// レベルごとの外す順番が採用されたデータ
        /// </summary>
        public campaign_bounty_struct[] leveldata;
        /// <summary>
        /// 入手できるトークンの種類(0:何も増えない,1:ジュエルガットーキン可能,2:シャードガトーキン可能)
        /// </summary>
        public int dropticket;
        /// <summary>
        /// 共有型クエストの場合はその報酬が入っている
        /// </summary>
        public result_share_quest_struct share;
    }

    /// <summary>
    /// This struct carries the previous total (lastgtpointcount), the current total (havepoint) and
    /// the amount added (addpoint) as separate fields.
    /// </summary>
    [Serializable()]
    public struct result_help_quest_struct
    {
        /// <summary>
        /// 救援型クエストか
        /// </summary>
        public bool ishelpquest;
        /// <summary>
        /// 前回の救援型クエートポイント
        /// </summary>
        public uint lastgtpointcount;
        /// <summary>現行の救援型クエートポイント</summary>
        public uint havepoint;
        /// <summary>
        /// 加算された合計
        /// </summary>
        public uint addpoint;
    }

    /// <summary>
    /// Drop and bounty rewards are sent as separate arrays for stacked and equipment items. Each of
    /// the four can be null if no element is sent.
    /// </summary>
    [Serializable()]
    public struct result_items_struct
    {
        /// <summary>
        /// 倉庫から余ったのがあるかどうか.
        /// </summary>
        public bool warehouse_overflow;
        /// <summary>
        /// スタックアイテムです。
        /// </summary>
        public result_stacked_item_struct[] drop_stacked_item;
        /// <summary>
        /// バトポイ報酬
        /// </summary>
        public result_stacked_item_struct[] bounty_stacked_item;
        /// <summary>
        /// 装備系のドロップアイテムです。
        /// </summary>
        public equip_item_struct[] drop_equip_item;
        /// <summary>
        /// バトポイ報酬
        /// </summary>
        public equip_item_struct[] bounty_equip_item;
    }

    [Serializable()]
    public struct result_point_bounty_struct
    {
        /// <summary>
        /// バトポイのポイント
        /// </summary>
        public uint point;
        /// <summary>
        /// バトルポイントの報酬のスタックアイテム一覧
        /// </summary>
        public result_stacked_item_struct[] bounty_stacked_item;
        /// <summary>
        /// バトルポイントの報酬の装備品
        /// </summary>
        public equip_item_struct[] bounty_equip_item;
    }

    [Serializable()]
    public struct result_share_destroy_bounty_struct
    {
        /// <summary>
        /// ギルドストックアイテムのコード
        /// </summary>
        public uint guildstackeditem_code;
        /// <summary>
        /// ギルドストックアイテムの個数
        /// </summary>
        public uint guildstackeditem_count;
    }

    [Serializable()]
    public struct result_share_quest_struct
    {
        /// <summary>
        /// 与えたダメージ
        /// </summary>
        public int damage;
        /// <summary>
        /// 与えたダメージポイント
        /// </summary>
        public int damagepoint;
        /// <summary>
        /// 合計ダメージ
        /// </summary>
        public int totaldamagepoint;
        /// <summary>
        /// モンスターを倒した場合の報酬
        /// </summary>
        public result_share_destroy_bounty_struct destroy_bounty;
    }

    [Serializable()]
    public struct result_stacked_item_struct
    {
        public uint type; /// アイテム類型 0:ドロップ 1:バトポイ 2:ギルドストック
        public uint value;
    }

    [Serializable()]
    public struct roomslotdetail_struct
    {
        /// <summary>
        /// スロットの種類
        /// </summary>
        public uint slot_type;
        /// <summary>
        /// スロットの状態
        /// </summary>
        public uint status;
        /// <summary>
        /// スロットタイプに応じた値
        /// </summary>
        public ulong value;
    }

    [Serializable()]
    public struct round_result_character
    {
        public uint objectid;
        public uint teamid;
        public string name;
        /// <summary>
        /// Each character's points are a plain int array; the struct does not fix its length.
        /// </summary>
        public int[] point;
    }

    [Serializable()]
    public struct roundresult_struct
    {
        /// <summary>
        /// 勝利チームID
        /// </summary>
        public uint winteamid;
        /// <summary>
        /// 各キャラクタの詳細
        /// </summary>
        public round_result_character[] results;
    }

    [Serializable()]
    public struct shout_message_struct
    {
        /// <summary>
        /// ターゲットのキャラクターオブジェクトID（0はバルーン形式のメッセージ。つまり定型文系）
        /// </summary>
        public uint target;
        /// <summary>
        /// 呟いたキャラクタの名前（0の場合は自動で読まれる）
        /// </summary>
        public string name;
        /// <summary>
        /// Unlike target and name, message carries no special-case rule.
        /// </summary>
        public string message;
    }

    [Serializable()]
    public struct skill_cooltime_struct
    {
        /// <summary>
        /// スキルID
        /// </summary>
        public uint skillid;
        /// <summary>
        /// スキル全体再使用可能までの残り時間
        /// </summary>
        public ulong time;
    }

    [Serializable()]
    public struct stage_information
    {
        public uint stage_noid;
        public backgroundparam_struct background;
        public clear_condition_struct clearcondition;
        /// <summary>
        /// Null and empty both mean no chained stage ids.
        /// </summary>
        public uint[] chainstageid;
    }

    [Serializable()]
    public struct stamina_struct
    {
        /// <summary>
        /// オブジェクト
        /// </summary>
        public uint objectid;
        /// <summary>
        /// スタミナ
        /// </summary>
        public uint stamina;
        /// <summary>
        /// 更新日時
        /// </summary>
        public ulong updated_at;
    }

    /// <summary>
    /// Worked example of the rule on add_value: base_value 100 and add_value 25 give a final value
    /// of 125. total_value is carried as its own field and is not recomputed here.
    /// </summary>
    [Serializable()]
    public struct status_value_struct
    {
        public int total_value;
        public int base_value; /// 基礎値
        public int add_value; /// 合算値(基礎値+合算値で最終値になる)
    }

    [Serializable()]
    public struct teaminformation
    {
        public uint teamid;
        public uint team_potential;
        public string teamname;
        public string teamguildname;
        public uint guildid;
        public uint guildallianceid;
    }

    [Serializable()]
    public struct teampoint_struct
    {
        public uint teamid;
        /// <summary>
        /// チームの獲得ポイント
        /// </summary>
        public uint point;
    }

    /// <summary>
    /// Both times come from the same record, so a remaining time is endtime minus nowtime. As
    /// ulong, that subtraction wraps if nowtime is later.
    /// </summary>
    [Serializable()]
    public struct time_range_struct
    {
        /// <summary>
        /// 現在時刻
        /// </summary>
        public ulong nowtime;
        /// <summary>
        /// 終了時刻
        /// </summary>
        public ulong endtime;
    }

    /// <summary>
    /// Members are numbered implicitly from 0 (type1 = 0 through type5 = 4). Reordering or
    /// inserting members changes the numbers that other code relies on.
    /// </summary>
    [Serializable()]
    public enum treasureboxtype
    {
        type1, /// オーブ、メモリー、コイン、クリスタ、ガット、炉ガット、合成チケット
        type2, /// 武器・防具・装飾品ボックス Level1
        type3, /// 武器・装備品ボックス Level2-4
        type4, /// パーツBOX  Level1
        type5, /// パーツBox Level2-4
        DRAGON = 5,
        GOLD = 6,
        CAPPER = 7,
        SILVER = 8,
        RAINBOW = 9,
    }

    [Serializable()]
    public struct update_battlepoint_struct
    {
        /// <summary>
        /// バトルポイントのタイプ（ＰＶＰまたはギルド）
        /// </summary>
        public int pointtype;
        /// <summary>
        /// 獲得ポイント
        /// </summary>
        public int point;
    }

    /// <summary>
    /// num is signed so one field covers both directions of change. type is int here, while item
    /// codes elsewhere in this file are uint.
    /// </summary>
    [Serializable()]
    public struct update_stack_item_struct
    {
        /// <summary>
        /// 変化があったスタックアイテムのコード
        /// </summary>
        public int type;
        /// <summary>
        /// スタックアイテムコードで減らした量なら正整数、その逆の倍。
        /// </summary>
        public int num;
    }

    /// <summary>
    /// The y axis is left out, so these are positions on the horizontal plane only.
    /// </summary>
    [Serializable()]
    public struct vector2_xz
    {
        public float x;
        public float z;
    }

    [Serializable()]
    public struct vector2_xz_direction
    {
        public float x;
        public float z;
        public uint direction;
    }

    [Serializable()]
    public struct vector3_xyz
    {
        public float x;
        public float y;
        public float z;
    }

    /// <summary>
    /// from and to are xz positions with no height.
    /// </summary>
    [Serializable()]
    public struct vectortarget_struct
    {
        /// <summary>
        /// スタート位置
        /// </summary>
        public vector2_xz from;
        /// <summary>
        /// ゴール位置
        /// </summary>
        public vector2_xz to;
        public uint flag;
    }
}
