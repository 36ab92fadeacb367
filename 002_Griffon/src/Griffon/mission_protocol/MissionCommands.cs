
/*
 * Declares the shared definitions of the mission protocol: a version pair, a table of 64-bit
 * command identifiers, and the enums and plain structs that make up the data exchanged under those
 * commands. No code runs here. Every member is a constant, an enum or a struct of public mutable
 * fields, so all behaviour lives with whoever fills and reads them. The structs nest inside one
 * another: playerinformation embeds personalinformation_struct, avatar_struct and baseinformation,
 * and baseinformation in turn carries battle_condition_struct arrays. Widening an inner struct
 * therefore widens every struct that embeds it. Most enums take implicit numbering, so member
 * order alone fixes their integer values.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// Holds only the two version numbers; no comparison or compatibility logic sits beside them.
	/// </summary>
	public static class Version
	{
		/// <summary>
		/// Because these are const, their values are copied into each assembly that reads them at
		/// that assembly's compile time. Changing Major or Minor reaches only code that is rebuilt
		/// against this one.
		/// </summary>
		public const ulong Major = 210;
		public const ulong Minor = 1;
	}
	/// <summary>
	/// Identifiers are plain ulong constants rather than an enum, so nothing checks that a value
	/// passed around belongs to this set. Being const, they can serve as case labels in a switch
	/// over a ulong. Two names holding the same value in one such switch would then fail to compile
	/// as duplicate cases.
	/// </summary>
	public static class CommandIds
	{
		/// <summary>
		/// Each value is an independent literal with no arithmetic link to its neighbours or to
		/// declaration order. For example, exit_player is small while the next entry,
		/// update_privateflag_notify, is far larger. The list can't be treated as sorted or dense,
		/// and a new command needs a literal of its own.
		/// </summary>
		public const ulong exit_player = 41120455540793985;
		public const ulong update_privateflag_notify = 726302109580684297;
		public const ulong response_eventlocation_param = 741682882204822957;
		public const ulong pvp_disconnectcharacter = 870302432600627928;
		public const ulong pop_wisper = 287070700799211648;
		public const ulong response_call_questhelp = 194644811840826872;
		public const ulong request_disconnection = 753222488468293342;
		public const ulong response_stamina_information = 291447534308911915;
		public const ulong call_critical_error = 688804996795260265;
		public const ulong standbyroom_statuschange = 482876398026451026;
		public const ulong add_abnormal_status_notify = 775113343680212271;
		public const ulong response_start_action = 703624098129034737;
		public const ulong response_change_teamside = 438972677231381117;
		public const ulong response_party_param = 23682080713470397;
		public const ulong guildbattle_stage_initialize = 886512530531964190;
		public const ulong object_speek = 949220746694801235;
		public const ulong update_mockbattle_teaminformation = 992559916775331624;
		/// <summary>
		/// Every literal here stays below 2^63, the largest being about 1.14e18, so a cast to long
		/// keeps each one non-negative.
		/// </summary>
		public const ulong pvp_standbyroom_initialize = 1067094211153238504;
		public const ulong update_team_battlepoint = 345283492271687223;
		public const ulong call_close_connection = 561943789149208115;
		public const ulong quest_result_failure = 338256325616041764;
		public const ulong pop_shout = 888846695693524560;
		public const ulong response_match_result = 750797260731301305;
		public const ulong move_notify = 891629668467789892;
		public const ulong response_instantparty_invite = 540203551195666473;
		public const ulong chat_joinplayer = 832524488057947327;
		public const ulong standbyroom_game_start_count_down_cancel = 658281870942214346;
		public const ulong call_game_ai = 946881127532812838;
		public const ulong response_instantparty_create = 560350371280909476;
		public const ulong charge_move_notify = 335657857660951336;
		public const ulong refusal_instantparty_invite = 155221258065673568;
		public const ulong update_quest_counter = 767389254002598124;
		public const ulong call_server_message = 380809803173623989;
		public const ulong kicked_player = 489511137879396023;
		public const ulong popbullet_notify = 546447181192822793;
		public const ulong sharequest_standbyroom_initialize = 1065280530629210837;
		public const ulong pve_standbyroom_initialize = 309322870875890282;
		public const ulong response_stage_param = 424518021711366915;
		public const ulong standbyroom_slotdetailchange_notify = 1144645878818002388;
		public const ulong guildbattle_standbyround_initialize = 766117643951359691;
		public const ulong response_join_chatroom_guildmember = 143774020550343907;
		public const ulong homing_notify = 118619477443379456;
		public const ulong response_object_param = 230226220851098322;
		public const ulong update_battlepoint = 384901270719273829;
		public const ulong join_newplayer = 754531499671323539;
		public const ulong dead_playercharacter = 1039328850545463166;
		public const ulong auth_result = 901258963480153745;
		public const ulong standbyroom_round_start = 1010101325651695147;
		public const ulong pong_down = 665192645630212195;
		public const ulong action_notify = 834145024683990834;
		/// <summary>
		/// Request and response identifiers are unrelated numbers: request_auth_param is
		/// 1055027294839051409, yet response_auth_param further down is 519819402220003384. A
		/// response id can't be computed from its request id and must be looked up by name.
		/// </summary>
		public const ulong request_auth_param = 1055027294839051409;
		public const ulong add_potion_condition = 27287774233801149;
		public const ulong questvaluetime_counter = 1058400793664816120;
		public const ulong exit_instantparty = 108227650646701314;
		public const ulong condition_damage = 1107984792265999325;
		public const ulong notify_avatar_visibleflag_change = 332023863603061604;
		public const ulong guildbattle_standbyroom_initialize = 616005393014155768;
		public const ulong quest_point_view = 444616853111921115;
		public const ulong response_regenerate_parts = 137370951881274572;
		public const ulong vanishbullet_notify = 1022898226049871111;
		public const ulong pop_npc = 166871715779864015;
		public const ulong quest_stage_initialize = 1021104940442807130;
		public const ulong ping_down = 926890093859091336;
		public const ulong stage_move = 1090405247065908771;
		public const ulong status_add_value_notify = 613906305629271874;
		public const ulong add_hate = 642548639653269682;
		public const ulong suggestion_surrender_notify = 658338665990793647;
		public const ulong quest_result_escape = 1117054253378111016;
		public const ulong administration_message = 1057193971862987802;
		public const ulong update_instantparty_member = 517506336727777669;
		public const ulong call_drop_result = 807858049024929100;
		public const ulong response_character_select = 685805148005370427;
		public const ulong standbyroom_initialize = 587071117188206924;
		public const ulong standbyroom_response_game_start_failuer = 1108285637307507619;
		public const ulong pop_message = 59145370022845418;
		public const ulong standbyroom_questchange = 439830543641480849;
		public const ulong standbyroom_set_startok = 665951166131840205;
		public const ulong update_skill_cooltime = 623341166204396093;
		public const ulong remove_character = 850535321882680346;
		public const ulong response_round_score = 357247882793480397;
		public const ulong recovery_hp_object = 420279348477904627;
		public const ulong broadcast_vectortargets_notify = 718810941553365120;
		public const ulong chat_standbyroom_initialize = 987358342654368281;
		public const ulong response_respawn = 886032063902962770;
		public const ulong pve_stage_initialize = 792247114448102698;
		public const ulong mockbattle_stage_initialize = 563388879935269488;
		public const ulong standbyroom_game_start = 691965503780230824;
		public const ulong response_instantparty_exit = 593158530935457418;
		public const ulong damage_notify = 225476756046948608;
		public const ulong call_game_mercenary_ai = 951344388872772757;
		public const ulong response_connection_change = 565540597732512857;
		public const ulong eventrect_status_change = 1108788788407822586;
		public const ulong suggestion_surrender_result = 921671465720980115;
		public const ulong call_talk_chat = 275815572642293403;
		public const ulong join_action_game_start = 783688836926225678;
		public const ulong pvp_round_result = 245996869737710981;
		public const ulong pvp_stage_initialize = 399498780526716250;
		public const ulong response_temporary_leaving = 540882065411800065;
		public const ulong invite_newmember = 1086201542674866279;
		public const ulong response_change_battlemap = 1121556694402728603;
		public const ulong response_return_temporary_leaving = 159359050997512826;
		public const ulong update_mockbattleinformation = 1130960126796571658;
		public const ulong response_update_stackeditem = 98319100651682693;
		public const ulong response_npc_param = 322536844940954337;
		public const ulong response_change_npcjoinmode = 708233610769554079;
		public const ulong update_condition_notify = 521789851569082404;
		public const ulong request_instantparty_invite_recv = 743581826353272370;
		public const ulong questtime_counter = 1030378459206987086;
		public const ulong pvp_dead_playercharacter = 285969420273548320;
		public const ulong response_emotion = 797392169731319665;
		public const ulong update_surrender_button = 809400160036961058;
		public const ulong standbyroom_hostchange = 212077201245621770;
		public const ulong dead_npc = 530594377539320658;
		public const ulong event_start_notify = 637881860577924378;
		public const ulong pvp_standbyround_initialize = 101738431162971705;
		public const ulong quest_result_success = 380529650158421534;
		public const ulong pvp_join_action_game_start = 721162593137804219;
		public const ulong attack_notify = 440213265120551340;
		public const ulong clear_condition = 1112096982423469130;
		public const ulong response_stone_stamina_recovery = 971084352542742618;
		public const ulong broadcast_objecttargets_notify = 314929643066777317;
		public const ulong mockbattle_standbyroom_initialize = 480025129246626026;
		public const ulong standbyroom_game_start_count_down = 728481875603221825;
		public const ulong pvp_failure_starting = 110632777582671874;
		public const ulong response_fishing_start = 545945520555819420;
		public const ulong move = 833438695638698052;
		public const ulong request_eventlocation_param = 140460308443343364;
		public const ulong request_standbyroom_slotdetailupdate = 1116623081920862418;
		public const ulong request_standbyroom_slottypechange = 326542237966028529;
		public const ulong request_party_param = 838541348870437010;
		public const ulong request_room_statuschange = 699295643924935942;
		public const ulong ex_debug_command = 56462725279940215;
		public const ulong request_standbyroom_updateinformation = 1037008940726997754;
		public const ulong request_sell_result_item = 601757908860248135;
		public const ulong request_change_teamside = 835040160534240130;
		public const ulong update_hate = 585662951742275375;
		public const ulong request_generate_npc = 926935388821073926;
		public const ulong standbyroom_request_hostchange = 476936556991152142;
		public const ulong use_continuecoin = 1060371473948221063;
		public const ulong response_instantparty_invite_recv = 670236743878566274;
		public const ulong pong_up = 617032935559938086;
		public const ulong stage_move_end = 571539687552346249;
		public const ulong request_eventrect_touch = 121484108340857897;
		public const ulong request_change_npcjoinmode = 1117366549682423204;
		public const ulong update_condition = 1057139699923231349;
		public const ulong request_generate_characters_npc = 565125155610233244;
		public const ulong request_join_chatroom_guildmember = 977997971255260415;
		public const ulong end_standbyroom_initialize = 726344182056245110;
		public const ulong homing = 878312635878718414;
		public const ulong request_update_quest = 17497520714198065;
		public const ulong request_instantparty_create = 58597839357996072;
		public const ulong use_stone_respawn = 939354794581837509;
		public const ulong request_instantparty_updateslotdetaile = 663034872864357156;
		public const ulong request_remove_character = 167791958888496636;
		public const ulong standbyroom_request_game_start = 680072483341627022;
		public const ulong request_regenerate_parts = 163615082738896624;
		public const ulong vanishbullet = 985205098343024926;
		public const ulong broadcast_vectortargets = 480149637085118427;
		public const ulong request_eventrect_timer = 70954938967192994;
		public const ulong request_touch_object = 1064779169626815541;
		public const ulong sub_condition = 1096633535387517316;
		public const ulong exit_room = 180870476422071520;
		public const ulong debug_request_ready = 943361370277183373;
		public const ulong request_round_score = 1079672095318746284;
		public const ulong push_wisper = 884462767470681541;
		public const ulong response_push_wisper = 1122988368423989970;
		public const ulong request_call_questhelp = 165305301182238003;
		public const ulong request_use_stackeditem = 907870557046520614;
		public const ulong update_privateflag = 754561159478252422;
		public const ulong action = 1001007373772209348;
		public const ulong request_quest_retire = 888028688480461040;
		public const ulong request_update_warehouse = 419906131361844078;
		public const ulong request_stage_param = 779689625608693438;
		public const ulong response_auth_param = 519819402220003384;
		public const ulong request_stone_stamina_recovery = 701907079012985605;
		public const ulong add_condition = 44906268111067112;
		public const ulong end_teleport = 828660574196576508;
		public const ulong request_update_stackeditem = 963818542933564237;
		public const ulong request_ready = 119304692847209838;
		public const ulong request_emotion = 317625353093391884;
		public const ulong end_pvp_standbyround_initialize = 837903391999842979;
		public const ulong attack = 810091378320334658;
		public const ulong push_message = 630189098760565654;
		public const ulong ping_up = 30738920111980433;
		public const ulong suggestion_surrender = 771119858326840267;
		public const ulong use_respawncoin = 889409046952087692;
		public const ulong request_character_select = 950891260929885295;
		public const ulong ping_down_return = 995058068917956858;
		public const ulong add_abnormal_status = 645284961074686821;
		public const ulong request_instantparty_exit = 807495288535835360;
		public const ulong request_npc_param = 118879966483935502;
		public const ulong request_status_add_value_update = 81958356219754457;
		public const ulong request_start_action = 481755009663387298;
		public const ulong request_match_result = 351002258167428076;
		public const ulong request_send_chat = 298032016199383523;
		public const ulong request_fishing_start = 82777231798842882;
		public const ulong request_avatar_visibleflag_change = 91298599817293125;
		public const ulong request_respawn = 464421859675115758;
		public const ulong broadcast_objecttargets = 91222189932606539;
		public const ulong request_standbyroom_update_slotmemberstatus = 614327355033878331;
		public const ulong request_connection_change = 254057751247231856;
		public const ulong request_stamina_information = 80149448817554133;
		public const ulong request_temporary_leaving = 792997714681220882;
		public const ulong charge_move = 307702915404697961;
		public const ulong request_instantparty_invite = 813765284533762423;
		public const ulong push_shout = 856673894622289620;
		public const ulong end_initialize = 923399361846500530;
		public const ulong suggestion_surrender_response = 939832037271706647;
		public const ulong popbullet = 270543659922084269;
		public const ulong request_object_param = 863633887293373519;
		public const ulong request_change_battlemap = 599620163310974905;
		/// <summary>
		/// Order carries no meaning in this class, so a new identifier may go anywhere in the list.
		/// </summary>
		public const ulong request_return_temporary_leaving = 488645701648875553;
	}
	/// <summary>
	/// No member has an explicit value, so they run from 0 to 44 in declaration order.
	/// ENUM_AUTH_RESULTCODE_OK is 0, auth_result_roomtoken is 1, and
	/// auth_result_error_mockbattle_creation_nothost is 44. Inserting or reordering a member
	/// renumbers every member after it.
	/// </summary>
	public enum enum_auth_resultcode
	{
		/// <summary>
		/// Because this member is 0, it is also default(enum_auth_resultcode). A result field that
		/// was never assigned therefore reads as this value, not as one of the error codes.
		/// </summary>
		ENUM_AUTH_RESULTCODE_OK,
		auth_result_roomtoken,
		auth_result_charactertoken,
		auth_result_not_joinroom,
		auth_result_joinfaile,
		auth_result_teambattle_token,
		auth_result_room_closed,
		auth_result_server_close,
		auth_result_capacity_over,
		/// <summary>
		/// The auth_result_error_* run starts here at 9, after eight non-error codes from 1 to 8.
		/// </summary>
		auth_result_error_teambattle_pvpstage_readdatabase,
		auth_result_error_charactertoken_readdatabase,
		auth_result_error_charactertoken_nottype_user,
		auth_result_error_charactertoken_readconnectinuserid,
		auth_result_error_selectcharacterid_readdatabase,
		auth_result_error_selectcharacterid_zeroid,
		auth_result_error_roomtoken_readdatabase,
		auth_result_error_roomtoken_roomidread,
		auth_result_error_roomtoken_teambattleidread,
		auth_result_error_questroom_readdatabase,
		auth_result_error_questroom_closedroom,
		auth_result_error_pvpteamroom_closedroom,
		auth_result_error_roomtype_unknown,
		auth_result_error_temmbattle_readdatabase,
		auth_result_error_temmbattle_closedroom,
		auth_result_error_temmbattle_teamroom_readdatabase,
		auth_result_error_questroom_creation_nothost,
		auth_result_error_questroom_not_in_roomslot,
		auth_result_error_pvpteamroom_creation_nothost,
		auth_result_error_pvpteamroom_not_in_roomslot,
		auth_result_error_teambattle_not_in_teamroom_member,
		auth_result_error_chatroom_notjoinstatus,
		auth_result_error_teambattle_notjoinstatus,
		auth_result_error_pvpteamroom_notjoinstatus,
		auth_result_error_questroom_notjoinstatus,
		auth_result_error_pvpteamroom_fixedslot_not_mercenary,
		auth_result_error_questroom_fixedslot_not_mercenary,
		auth_result_error_teambattle_create_permission,
		auth_result_error_pveroom_readdatabase,
		auth_result_error_pveroom_creation_nothost,
		auth_result_error_pveroom_not_in_roomslot,
		auth_result_error_pveroom_notjoinstatus,
		auth_result_error_pveroom_closedroom,
		auth_result_error_mockbattle_fillmember,
		auth_result_error_mockbattle_closedroom,
		auth_result_error_mockbattle_creation_nothost,
	}; // enum enum_auth_resultcode
	/// <summary>
	/// abnormal_status_flag is a uint here, as in action_param_struct, attack_param_struct and
	/// baseinformation, so the same flag word moves between them without conversion.
	/// </summary>
	public struct abnormal_status_struct
	{
		public uint target_object_id;
		public uint abnormal_status_flag;
	};
	/// <summary>
	/// conditions is a reference inside a value type. default(action_param_struct) leaves it null,
	/// and copying the struct copies only the array reference. Writing an element through one copy
	/// is therefore visible through the other; the same holds for every array field below.
	/// </summary>
	public struct action_param_struct
	{
		public uint attacker_object_id;
		public uint skillid;
		public uint skillactionid;
		public vector2_xz_direction position;
		public uint abnormal_status_flag;
		public ulong cl_time;
		public battle_condition_struct[] conditions;
	};
	/// <summary>
	/// Carries a single targetobjectid and lasthp next to a damage array, so one instance names one
	/// target but can hold any number of damage values. combo is embedded by value and is copied
	/// whenever the outer struct is copied.
	/// </summary>
	public struct attack_param_struct
	{
		public uint objectid;
		public uint skillid;
		public uint skillactionid;
		public vector2_xz_direction position;
		public uint targetobjectid;
		public uint[] damage;
		public uint lasthp;
		public uint abnormal_status_flag;
		public battle_condition_struct[] conditions;
		public combo_struct combo;
	};
	/// <summary>
	/// In a default instance all three strings are null and characterprimaryid is zero, so readers
	/// must handle null tokens and passcode.
	/// </summary>
	public struct auth_param
	{
		public string roomtoken;
		public string charactertoken;
		public uint characterprimaryid;
		public string passcode;
	};
	public struct avatar_struct
	{
		public uint visibleflag;
		public uint[] avatar;
	};
	public struct backgroundparam_struct
	{
		public uint modelid;
		public uint musicid;
	};
	/// <summary>
	/// Embedded by npcinformation, objectinformation, playerinformation and
	/// chatroomcharacterinformation, so a field added here grows all four. level and teamid are
	/// signed, while hp and maxhp are uint. Subtracting past zero from hp in unchecked code wraps
	/// to a large value instead of going negative.
	/// </summary>
	public struct baseinformation
	{
		public int level;
		public int teamid;
		public uint hp;
		public uint maxhp;
		public battle_condition_struct[] condition;
		public vector2_xz_direction position;
		public status_value_struct[] battlestatus;
		public uint abnormal_status_flag;
		public uint[] privateflag;
	};
	/// <summary>
	/// The element type of every condition list in these structs. time is a ulong, the same width
	/// as cl_time in action_param_struct and endtime in combo_struct.
	/// </summary>
	public struct battle_condition_struct
	{
		public uint ownerobjectid;
		public uint master_condtion_id;
		public ulong time;
	};
	/// <summary>
	/// totalvalue is stored as its own field rather than computed from basevalue, dropvalue,
	/// rank_bonus and penalty. Nothing here keeps it consistent with them.
	/// </summary>
	public struct bounty_data_struct
	{
		public uint basevalue;
		public uint dropvalue;
		public uint rank_bonus;
		public uint penalty;
		public uint totalvalue;
	};
	/// <summary>
	/// strength is 0 through intelligence at 6. endtag is 7, equal to the number of members before
	/// it, so it can bound a loop over them.
	/// </summary>
	public enum buildupstatus
	{
		strength,
		m_attack,
		vitality,
		m_defence,
		dexterity,
		agility,
		intelligence,
		endtag,
	}; // enum buildupstatus
	/// <summary>
	/// The stacked and equipped reward lists are independent arrays, and either may be null in a
	/// default instance.
	/// </summary>
	public struct campaign_bounty_struct
	{
		public uint level;
		public uint gage_min;
		public uint gage_max;
		public uint gage_begin;
		public uint gage_end;
		public result_stacked_item_struct[] bounty_stacked_item;
		public equip_item_struct[] bounty_equip_item;
	};
	/// <summary>
	/// Same shape as move_struct, with charge_level in place of type. The two are distinct types,
	/// though, so one can't be assigned to the other without copying field by field.
	/// </summary>
	public struct charge_move_struct
	{
		public uint objectid;
		public vector2_xz_direction position;
		public vector2_xz velocity;
		public uint charge_level;
		public battle_condition_struct[] conditions;
		public uint[] privateflag;
	};
	/// <summary>
	/// Bundles guild name, personal data, avatar, equipment and base information by value. Copying
	/// it duplicates all the nested structs but shares their arrays and strings.
	/// </summary>
	public struct chatroomcharacterinformation
	{
		public uint objectid;
		public uint slotstatus;
		public string guildname;
		public personalinformation_struct personaldata;
		public avatar_struct avatar;
		public equip_item_struct[] equip_item;
		public baseinformation baseinfo;
	};
	public struct clear_condition_struct
	{
		public uint dataid;
		public float delaytime;
	};
	/// <summary>
	/// count and damage are unsigned and endtime is a ulong, so none of them can hold a negative
	/// value.
	/// </summary>
	public struct combo_struct
	{
		public uint count;
		public uint damage;
		public ulong endtime;
	};
	/// <summary>
	/// damages and lasthp are separate arrays, and no field ties their lengths together.
	/// </summary>
	public struct condition_damage_struct
	{
		public uint objectid;
		public uint[] damages;
		public uint[] lasthp;
	};
	public struct condition_status_struct
	{
		public uint objectid;
		public battle_condition_struct[] conditions;
	};
	/// <summary>
	/// gold is 0 and the implicit run ends with experience at 23.
	/// </summary>
	public enum dropitemtype
	{
		gold,
		item,
		potion1,
		potion2,
		potion3,
		potion4,
		potion5,
		potion6,
		potion7,
		potion8,
		potion9,
		potion10,
		potion11,
		potion12,
		battlecrystal_small,
		battlecrystal_middle,
		battlecrystal_large,
		lottelypoint,
		rarecoin,
		treasurebox,
		stackitem,
		guildpoint,
		eventpoint,
		experience,
		/// <summary>
		/// The explicit values start at 24, right after experience, so they continue the implicit
		/// run with no gap or overlap. gold (0) and DROPITEM_GOLD (24) remain different values.
		/// </summary>
		DROPITEM_GOLD = 24,
		DROPITEM_HEAL_ALLHP = 25,
		DROPITEM_HEAL_LESSHP = 26,
		DROPITEM_HEAL_MIDHP = 27,
		DROPITEM_HEAL_BIGHP = 28,
		DROPITEM_HEAL_MINMP = 29,
		DROPITEM_HEAL_MIDMP = 30,
		DROPITEM_HEAL_MAXMP = 31,
		DROPITEM_BUFF_ATK = 32,
		DROPITEM_BUFF_DEF = 33,
		DROPITEM_DEBUFF_ATK = 34,
		DROPITEM_DEBUFF_DEF = 35,
		DROPITEM_ZENY = 36,
		DROPITEM_STACKED = 37,
		DROPITEM_COIN = 38,
		DROPITEM_ITEM1 = 39,
		DROPITEM_ITEM2 = 40,
		DROPITEM_ITEM3 = 41,
		DROPITEM_CAPPER = 42,
		DROPITEM_SILVER = 43,
		DROPITEM_DRAGON = 44,
		DROPITEM_RAINBOW = 45,
		DROPITEM_UR = 46,
		DROPITEM_HR = 47,
		DROPITEM_KING = 48,
		DROPITEM_TREASURE = 49,
		DROPITEM_GUILDPOINT = 50,
		DROPITEM_EXP = 51,
	}; // enum dropitemtype
	/// <summary>
	/// prefix is an array of prefix_struct, each a masterid and level pair. It is null when the
	/// struct is default-constructed.
	/// </summary>
	public struct equip_item_struct
	{
		public uint masterid;
		public uint enhanced;
		public uint blankslotnum;
		public prefix_struct[] prefix;
	};
	/// <summary>
	/// face is 0 through accessory_2 at 11. avatar_end is 12, the count of members before it.
	/// </summary>
	public enum enum_avatarparam
	{
		face,
		hairstyle,
		haircolor,
		job,
		gender,
		head,
		armor,
		leg,
		left_weapon,
		right_weapon,
		accessory_1,
		accessory_2,
		avatar_end,
	}; // enum enum_avatarparam
	/// <summary>
	/// Shares many member names with enum_battle_condition_kind but numbers them differently. Here
	/// paralysis is 3 and move_speed is 20, while in the other enum they are 0 and 15. A cast
	/// between the two maps by number, not by name:
	/// (enum_battle_condition_kind)enum_battle_condition.paralysis gives sleep, which is 3 there.
	/// </summary>
	public enum enum_battle_condition
	{
		unusing,
		swoon_level1,
		swoon_level2,
		paralysis,
		electric_shock,
		fear,
		freeze,
		sleep,
		fainting,
		charm,
		rage,
		slow,
		blind,
		confusion,
		stone,
		silence,
		physics_attack,
		physics_defence,
		magical_attack,
		magical_defence,
		move_speed,
	}; // enum enum_battle_condition
	/// <summary>
	/// poison and hide exist only in this enum, and several members of enum_battle_condition (fear,
	/// charm, rage, stone, both swoon levels) have no counterpart here.
	/// </summary>
	public enum enum_battle_condition_kind
	{
		paralysis,
		electric_shock,
		freeze,
		sleep,
		fainting,
		slow,
		blind,
		confusion,
		silence,
		poison,
		hide,
		physics_attack,
		physics_defence,
		magical_attack,
		magical_defence,
		move_speed,
	}; // enum enum_battle_condition_kind
	/// <summary>
	/// core_crystal is 0 and the last real member, buffer_bonus, is 19, so endtag is 20.
	/// </summary>
	public enum enum_battlepoint_type
	{
		core_crystal,
		active_respawnpost,
		get_respawnpost,
		defeat_creep,
		defeat_minion,
		defeat_tower,
		defeat_monster,
		defeat_attributemonster,
		small_crystal,
		middle_crystal,
		large_crystal,
		defeat_character,
		combo_bonus,
		party_guild_1,
		party_guild_2,
		win_round,
		win_match,
		defend_crystal,
		assist,
		buffer_bonus,
		endtag,
	}; // enum enum_battlepoint_type
	/// <summary>
	/// atk is 0, move_speed is 27, and enum_battlestatus_max is 32, the count of members before it.
	/// </summary>
	public enum enum_battlestatus
	{
		atk,
		def,
		matk,
		mdef,
		rate_hit,
		rate_evasion,
		rate_critial,
		damage_critial,
		max_hp,
		element_atk_noramal,
		element_atk_ground,
		element_atk_water,
		element_atk_fire,
		element_atk_find,
		element_def_noramal,
		element_def_ground,
		element_def_water,
		element_def_fire,
		element_def_find,
		condition_atk_poison,
		condition_atk_pushing,
		condition_atk_ice,
		condition_atk_paralyze,
		condition_def_poison,
		condition_def_pushing,
		condition_def_ice,
		condition_def_paralyze,
		move_speed,
		atk_speed,
		physical_invalidity,
		magical_invalidity,
		active_super_armor,
		enum_battlestatus_max,
	}; // enum enum_battlestatus
	/// <summary>
	/// success is 0 and so is the default. The same holds for every enum in this namespace whose
	/// first member is success, so an unset result reads as success.
	/// </summary>
	public enum enum_call_questhelp_result
	{
		success,
		error_not_helpquest,
		error_not_host,
		error_not_helpcount,
		error_already_helpquest,
	}; // enum enum_call_questhelp_result
	public enum enum_character_select_result
	{
		success,
		error_characterstatus,
		error_roomstatus,
		error_slotno,
	}; // enum enum_character_select_result
	/// <summary>
	/// The explicit values 4, 5 and 6 equal what implicit numbering would give after no_permission
	/// at 3, so they change no values. They only pin them if members are later added above.
	/// </summary>
	public enum enum_chatroom_party_result
	{
		Success,
		already_party,
		no_character,
		no_permission,
		MemberFull = 4,
		AlreadyRequesting = 5,
		AlreadyJoin = 6,
	}; // enum enum_chatroom_party_result
	/// <summary>
	/// not_character through load_character take 1 to 7. The explicit run resumes at 8 with
	/// ENUM_CRITICAL_ERROR_BUG, continuing without a gap.
	/// </summary>
	public enum enum_critical_error
	{
		ENUM_CRITICAL_ERROR_OTHER,
		not_character,
		not_room,
		not_user,
		not_quest,
		load_quest,
		room_stateerror,
		load_character,
		ENUM_CRITICAL_ERROR_BUG = 8,
		ENUM_CRITICAL_ERROR_UNEXPECTED_PACKET = 9,
		ENUM_CRITICAL_ERROR_MEMORY_LEAK = 10,
		ENUM_CRITICAL_ERROR_UNEXPECTED_STATE = 11,
		ENUM_CRITICAL_ERROR_BAD_PARAM = 12,
	}; // enum enum_critical_error
	/// <summary>
	/// remove is 1 and parentdead is 2. KILLED = 3 and RECOVER = 4 follow on without a gap.
	/// </summary>
	public enum enum_deadtype
	{
		DEADTYPE_ENEMYTEAM,
		remove,
		parentdead,
		KILLED = 3,
		RECOVER = 4,
	}; // enum enum_deadtype
	public enum enum_fishing_start_result
	{
		success,
		low_bait,
		statuserror,
	}; // enum enum_fishing_start_result
	public enum enum_guild_battle_fame
	{
		matchresult,
		kill,
		death,
		creep,
		assist,
		respawn,
		end,
	}; // enum enum_guild_battle_fame
	/// <summary>
	/// MSG_CHAT is 0 and alert is 7, so the explicit PLAYER = 8 through MSG_FROM_ADMIN = 11
	/// continue the sequence.
	/// </summary>
	public enum enum_message_type
	{
		MSG_CHAT,
		party,
		wisper,
		guild,
		SYSTEM,
		news,
		campaign,
		alert,
		PLAYER = 8,
		CAUTION = 9,
		MSG_FROM_QSSERVER = 10,
		MSG_FROM_ADMIN = 11,
	}; // enum enum_message_type
	public enum enum_mockbattle_result
	{
		success,
		nopermission,
		teamfull,
		error,
	}; // enum enum_mockbattle_result
	public enum enum_mockbattle_teamside
	{
		neutral,
		left,
		right,
	}; // enum enum_mockbattle_teamside
	/// <summary>
	/// OT_NONE is 0 and OT_TRIGGER is 17. The explicit values from OBJ_RESTPOINT = 18 up to CORE =
	/// 29 follow without a gap.
	/// </summary>
	public enum enum_objecttype
	{
		OT_NONE,
		OT_TARGET,
		OT_BOSS,
		guard,
		rare,
		star_1,
		star_2,
		star_3,
		pvp_core,
		minion,
		tower,
		monster,
		attributemonster,
		OT_BONUS,
		share,
		OT_EVENT_MONSTER,
		perform,
		OT_TRIGGER,
		OBJ_RESTPOINT = 18,
		OBJECTTYPE_SAFETYSPOT = 19,
		OT_ESCORT = 20,
		OT_STAR = 21,
		OT_DORAGON_TRANSE_FORM = 22,
		OT_DORAGON_HEART = 23,
		enum_objecttype_Building = 24,
		enum_objecttype_BreakBuilding = 25,
		ROOT = 26,
		SHARD = 27,
		CRYSTAL = 28,
		CORE = 29,
	}; // enum enum_objecttype
	public enum enum_parent_processing
	{
		alone,
		remove,
		link_group,
		link_dead,
		link_team,
		link_enemyteam,
		link_neutral,
	}; // enum enum_parent_processing
	public enum enum_playertype
	{
		normal,
		npc,
	}; // enum enum_playertype
	public enum enum_push_wisper_result
	{
		success,
		nontarget,
	}; // enum enum_push_wisper_result
	public enum enum_quest_start_result
	{
		success,
		lowstamina,
		questselect,
		timelimit,
		ERROR_NUMBER_OF_QUEST_COUNT = 4,
		GUILDLEADER_DISBAND = 5,
	}; // enum enum_quest_start_result
	/// <summary>
	/// consumption is 0, so a default-constructed value means consumption, not RSCCM_FREE.
	/// </summary>
	public enum enum_respawn_coin_consumption_mode
	{
		consumption,
		RSCCM_FREE,
	}; // enum enum_respawn_coin_consumption_mode
	public enum enum_result_bounty_data
	{
		exp,
		money,
		jewel,
	}; // enum enum_result_bounty_data
	public enum enum_result_temporaryleaving
	{
		success,
		roomstate,
		alone,
		notjoin,
		SLOT_MEMBERS_AVAILABLE = 4,
		NOT_ROOM_MEMBER = 5,
		NO_STANDBYROOM_STATUS = 6,
		RETRY = 7,
		NOT_EXIST = 8,
		TIME_OVER = 9,
	}; // enum enum_result_temporaryleaving
	/// <summary>
	/// A default value reads as unkown (0). STANDBYROOM_STATUS_COUNTDOWNSTART = 4 follows matching
	/// at 3.
	/// </summary>
	public enum enum_roomstatus
	{
		unkown,
		questselect,
		configuration,
		matching,
		STANDBYROOM_STATUS_COUNTDOWNSTART = 4,
	}; // enum enum_roomstatus
	/// <summary>
	/// command is implicit and follows RESULTTYPE_SURRENDER, so it is 3.
	/// </summary>
	public enum enum_round_resulttype
	{
		RESULTTYPE_TIMEUP,
		RESULTTYPE_COREBREAK,
		RESULTTYPE_SURRENDER,
		command,
	}; // enum enum_round_resulttype
	/// <summary>
	/// downloading is 8, so CLOSED = 9 through SETTING_READY = 13 continue the sequence.
	/// </summary>
	public enum enum_slotstatus
	{
		blank,
		reserved,
		S_STANDBY,
		ready,
		shop,
		result,
		temporaryleaving,
		characterchange,
		downloading,
		CLOSED = 9,
		PLAYER = 10,
		NPC = 11,
		NOTREADY = 12,
		SETTING_READY = 13,
	}; // enum enum_slotstatus
	public enum enum_startbutton_status
	{
		grayout,
		active,
		invisive,
	}; // enum enum_startbutton_status
	public enum enum_stone_stamina_recovery_result
	{
		success,
		already_full,
		lowstone,
	}; // enum enum_stone_stamina_recovery_result
	/// <summary>
	/// noselect is 0, so a default-constructed value means neither yes nor no.
	/// </summary>
	public enum enum_surrender_type
	{
		noselect,
		yes,
		no,
	}; // enum enum_surrender_type
	/// <summary>
	/// combo is 4, and the explicit TRIPLE_ATTACK_COUNT = 5 to PERFECT_GUARD_COUNT = 7 continue
	/// from it.
	/// </summary>
	public enum evaluationtype
	{
		TIME,
		DAMAGE,
		guard,
		destroynum,
		combo,
		TRIPLE_ATTACK_COUNT = 5,
		BREAK_COUNT = 6,
		PERFECT_GUARD_COUNT = 7,
	}; // enum evaluationtype
	/// <summary>
	/// type is a string and so is null by default. s_x, s_y and s_z are three separate floats
	/// alongside position, and direction is a uint.
	/// </summary>
	public struct eventlocation
	{
		public uint eventlocid;
		public uint onstageid;
		public string type;
		public vector2_xz position;
		public uint direction;
		public float s_x;
		public float s_y;
		public float s_z;
		public bool active;
		public uint triggereventid;
	};
	public struct fishing_detail_struct
	{
		public uint dummy;
	};
	/// <summary>
	/// Both values are signed, so a drop is representable: oldparam 120 and newparam 95 give
	/// newparam - oldparam = -25 without wrapping.
	/// </summary>
	public struct fluctuation_struct
	{
		public int oldparam;
		public int newparam;
	};
	public struct generate_npcdata_struct
	{
		public uint monster_masterid;
		public uint[] privateflag;
		public vector2_xz_direction position;
	};
	public struct guildbattle_user_information_struct
	{
		public uint guildbattlecode;
		public uint hourlyentrycount;
		public uint pointrate;
	};
	/// <summary>
	/// oldfame, newfame and the fames elements are signed int, unlike most counters here.
	/// </summary>
	public struct guildbattlefameresult_struct
	{
		public bool isguildbattle;
		public int oldfame;
		public int newfame;
		public int[] fames;
	};
	public enum guildbattlegradetype
	{
		rank0,
		rank1,
		rank2,
		rank3,
		rank4,
		end,
	}; // enum guildbattlegradetype
	/// <summary>
	/// Embeds four fluctuation_struct values by value. A default instance has both strings null and
	/// every old and new pair at zero.
	/// </summary>
	public struct guildbattleresult_struct
	{
		public bool isguildbattle;
		public string guildname;
		public string roomname;
		public uint point;
		public uint bonus;
		public fluctuation_struct guild_score;
		public fluctuation_struct guild_ranking;
		public fluctuation_struct personal_score;
		public fluctuation_struct personal_ranking;
	};
	public struct guilditem_trophy_struct
	{
		public uint itemcode;
		public uint count;
	};
	/// <summary>
	/// hates is an array of hatevalue_struct, each with its own objectid.
	/// </summary>
	public struct hate_struct
	{
		public uint objectid;
		public hatevalue_struct[] hates;
	};
	/// <summary>
	/// Both added amounts are signed int, so negative amounts can be carried.
	/// </summary>
	public struct hateaddvalue_struct
	{
		public uint objectid;
		public uint targetid;
		public int add_static_hate;
		public int add_volatiliy_hate;
	};
	public struct hatevalue_struct
	{
		public uint objectid;
		public int static_hate;
		public int volatiliy_hate;
	};
	public struct inspiration_skill_struct
	{
		public uint objectid;
		public uint isfirstinspiration;
		public passiveskill_struct inspirationskill;
	};
	public struct lerning_skill_struct
	{
		public uint slotno;
		public uint skillid;
	};
	/// <summary>
	/// newskills holds exactly one lerning_skill_struct, not an array.
	/// </summary>
	public struct levelupstatus_struct
	{
		public uint level;
		public uint required_exp;
		public uint total_exp;
		public uint max_hp;
		public uint skill_point;
		public uint[] buildups;
		public lerning_skill_struct newskills;
	};
	/// <summary>
	/// beginner is 0 and end is 5, the count of members before it.
	/// </summary>
	public enum matchgradetype
	{
		beginner,
		middle,
		advance,
		expert,
		super_expert,
		end,
	}; // enum matchgradetype
	public struct mockbattle_information_struct
	{
		public uint battlemapid;
		public uint joinnpc;
	};
	/// <summary>
	/// type is a raw uint, not one of the enums here, so any value fits.
	/// </summary>
	public struct move_struct
	{
		public uint objectid;
		public uint type;
		public vector2_xz_direction position;
		public vector2_xz velocity;
		public battle_condition_struct[] conditions;
		public uint[] privateflag;
	};
	/// <summary>
	/// objecttype is an int here but a uint in objectinformation, so moving a value between the two
	/// needs a cast.
	/// </summary>
	public struct npcinformation
	{
		public uint objectid;
		public uint masterid;
		public uint parentobjectid;
		public int objecttype;
		public hatevalue_struct[] hates;
		public uint[] partsobject;
		public float levelbuilduprate;
		public baseinformation baseinfo;
	};
	public struct objectinformation
	{
		public uint objectid;
		public uint objecttype;
		public baseinformation baseinfo;
	};
	public struct objecttarget_struct
	{
		public uint from;
		public uint to;
		public uint flag;
	};
	public struct passiveskill_struct
	{
		public uint code;
		public uint level;
	};
	public struct personalinformation_struct
	{
		public string name;
		public uint guildid;
		public uint allianceid;
		public uint continuecoinnum;
		public uint evaluation;
		public int fame;
		public uint user_id;
		public uint character_id;
		public stamina_struct stamina;
		public uint mercenary_ai_code;
	};
	public struct playerinformation
	{
		public int slotno;
		public uint objectid;
		public personalinformation_struct personaldata;
		public uint playertype;
		public avatar_struct avatar;
		public uint[] skills;
		public passiveskill_struct[] passiveskills;
		public equip_item_struct[] equip_item;
		public baseinformation baseinfo;
	};
	public struct prefix_struct
	{
		public uint masterid;
		public uint level;
	};
	/// <summary>
	/// itemtype is a plain uint in this struct and in public_drop_struct, not the dropitemtype
	/// enum, so converting needs an explicit cast.
	/// </summary>
	public struct private_drop_struct
	{
		public uint itemtype;
		public uint itemcode;
		public uint value;
	};
	public struct public_drop_struct
	{
		public uint objectid;
		public vector2_xz position;
		public uint itemtype;
	};
	public enum quest_counter_type
	{
		QUEST_COUNTER_TYPE_ITEM,
		QUEST_COUNTER_TYPE_ENEMY,
	}; // enum quest_counter_type
	public struct quest_evaluation_struct
	{
		public uint type;
		public uint rank;
		public uint value;
	};
	public enum quest_point_view_type
	{
		cancel,
		guild_point,
	}; // enum quest_point_view_type
	/// <summary>
	/// Old and new ranks and star arrays are stored side by side. Either star array can be null
	/// when the struct is default-constructed.
	/// </summary>
	public struct quest_progress_struct
	{
		public bool update;
		public bool user_completed;
		public uint old_rank;
		public uint[] old_stars;
		public uint new_rank;
		public uint[] new_stars;
	};
	/// <summary>
	/// cancel is 0, matching the default value, and down_type3 is 6. The explicit LIM_NONE = 7
	/// through shared_battle = 18 continue without a gap.
	/// </summary>
	public enum quest_timer_type
	{
		cancel,
		up,
		down,
		up_type2,
		down_type2,
		up_type3,
		down_type3,
		LIM_NONE = 7,
		LIM_REAL_DOWN = 8,
		LIM_ACCEP_SUB = 9,
		LIM_REAL_DOWN_ACCEP_ADD = 10,
		TIME_BEGIN = 11,
		SHARD_TIME_BEGIN = 12,
		QUEST_TIME_BEGIN = 13,
		TIME_END = 14,
		TIME_EXTENSION = 15,
		SHARD_TIME_END = 16,
		TIME_NONE = 17,
		shared_battle = 18,
	}; // enum quest_timer_type
	public struct questid_struct
	{
		public uint master_quest_code;
		public uint difficulty;
	};
	/// <summary>
	/// Aggregates evaluations, bounties, conditions and several nested result structs by value. A
	/// default instance has all three arrays null.
	/// </summary>
	public struct questresultbase_struct
	{
		public quest_evaluation_struct[] evaluations;
		public bounty_data_struct[] bounty;
		public battle_condition_struct[] conditions;
		public uint total_exp;
		public quest_progress_struct progress;
		public result_items_struct resultitem;
		public result_campaign_point campaign;
		public result_help_quest_struct helpquest;
	};
	/// <summary>
	/// RANK_TYPE_NONE is 0 and rank_SSS is 7, in ascending declaration order. Relational
	/// comparisons therefore follow that order: rank_A (4) &lt; rank_S (5) is true.
	/// </summary>
	public enum ranktype
	{
		RANK_TYPE_NONE,
		rank_D,
		rank_C,
		rank_B,
		rank_A,
		rank_S,
		rank_SS,
		rank_SSS,
	}; // enum ranktype
}
