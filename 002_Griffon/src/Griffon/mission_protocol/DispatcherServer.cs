/*
 * Routes this protocol's incoming messages to public C# events, keyed by ulong numbers. The
 * constructor passes 210UL to DispatcherBase and adds entries to the inherited HandlerMap. Each
 * entry pairs a key with a handler that HandlerFactory.Handler builds from one private Indirect
 * method and one unboxing lambda per parameter, listed in parameter order. When such a handler
 * runs, its arguments are unboxed through BoxerTag<T>.Tag (arrays through BoxerTags.Extend) and
 * handed to the Indirect method, which raises the event of the same name if it has subscribers.
 * Callers attach to those events with +=; with none attached, the Indirect method does nothing and
 * the message goes nowhere.
 */
namespace Griffon.mission_protocol {
	using Griffon.Lorlavik;
	/// <summary>
	/// Every registration in the constructor names its own Indirect method, and each Indirect
	/// method raises exactly one event declared below. That gives 87 keys, 87 events and 87
	/// forwarding methods, which must stay matched whenever one message is added or removed.
	/// </summary>
	public class DispatcherServer : DispatcherBase {
		/// <summary>
		/// The map is filled once, here, but the delegates it stores are bound to this instance and
		/// read the event fields only when they are called. Subscribers added after construction
		/// therefore still receive messages.
		/// </summary>
		public DispatcherServer()
		: base(210UL) {
			// An array parameter is handled by wrapping the element unboxer in
			// BoxerTags.Extend<move_struct>, which yields the converter that
			// Handler<move_struct[]> takes. Scalar entries, like the next one, pass their lambda
			// directly instead.
			this.HandlerMap.Add(833438695638698052UL, HandlerFactory.Handler<move_struct[]>(this.Indirectmove, BoxerTags.Extend<move_struct>(x => BoxerTag<move_struct>.Tag.Unbox(x))));
			// Most entries share this shape: one argument, unboxed as uint by BoxerTag<uint>.Tag
			// and passed to the Indirect method, where it arrives here as stage.
			this.HandlerMap.Add(140460308443343364UL, HandlerFactory.Handler<uint>(this.Indirectrequest_eventlocation_param, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(1116623081920862418UL, HandlerFactory.Handler<uint>(this.Indirectrequest_standbyroom_slotdetailupdate, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(326542237966028529UL, HandlerFactory.Handler<uint[]>(this.Indirectrequest_standbyroom_slottypechange, BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x))));
			this.HandlerMap.Add(838541348870437010UL, HandlerFactory.Handler<uint>(this.Indirectrequest_party_param, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(699295643924935942UL, HandlerFactory.Handler<uint>(this.Indirectrequest_room_statuschange, x => BoxerTag<uint>.Tag.Unbox(x)));
			// The only argument is unboxed as string, so the handler's generic argument, the
			// lambda's BoxerTag<string> and Indirectex_debug_command's parameter type must all
			// agree.
			this.HandlerMap.Add(56462725279940215UL, HandlerFactory.Handler<string>(this.Indirectex_debug_command, x => BoxerTag<string>.Tag.Unbox(x)));
			this.HandlerMap.Add(1037008940726997754UL, HandlerFactory.Handler<uint>(this.Indirectrequest_standbyroom_updateinformation, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Same array pattern as move, with equip_item_struct elements; the resulting array is
			// what subscribers to request_sell_result_item receive.
			this.HandlerMap.Add(601757908860248135UL, HandlerFactory.Handler<equip_item_struct[]>(this.Indirectrequest_sell_result_item, BoxerTags.Extend<equip_item_struct>(x => BoxerTag<equip_item_struct>.Tag.Unbox(x))));
			this.HandlerMap.Add(835040160534240130UL, HandlerFactory.Handler<uint>(this.Indirectrequest_change_teamside, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(585662951742275375UL, HandlerFactory.Handler<hate_struct[]>(this.Indirectupdate_hate, BoxerTags.Extend<hate_struct>(x => BoxerTag<hate_struct>.Tag.Unbox(x))));
			// Three lambdas for three parameters, in order: parentobjectid and parentprocessing as
			// uint, then generate_npc as a generate_npcdata_struct array through Extend. The two
			// uint lambdas are identical, so only the third is tied to a specific position by its
			// type.
			this.HandlerMap.Add(926935388821073926UL, HandlerFactory.Handler<uint, uint, generate_npcdata_struct[]>(this.Indirectrequest_generate_npc, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), BoxerTags.Extend<generate_npcdata_struct>(x => BoxerTag<generate_npcdata_struct>.Tag.Unbox(x))));
			this.HandlerMap.Add(476936556991152142UL, HandlerFactory.Handler<uint>(this.Indirectstandbyroom_request_hostchange, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(1060371473948221063UL, HandlerFactory.Handler<uint>(this.Indirectuse_continuecoin, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(670236743878566274UL, HandlerFactory.Handler<uint>(this.Indirectresponse_instantparty_invite_recv, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Both values are unboxed as ulong and reach Indirectpong_up as sv_time then cl_time,
			// following the position of each lambda.
			this.HandlerMap.Add(617032935559938086UL, HandlerFactory.Handler<ulong, ulong>(this.Indirectpong_up, x => BoxerTag<ulong>.Tag.Unbox(x), x => BoxerTag<ulong>.Tag.Unbox(x)));
			this.HandlerMap.Add(571539687552346249UL, HandlerFactory.Handler<uint>(this.Indirectstage_move_end, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Three uint arguments map in order to onstageid, uid and eventid. The lambdas carry
			// no names, so only their position decides which parameter each value lands in.
			this.HandlerMap.Add(121484108340857897UL, HandlerFactory.Handler<uint, uint, uint>(this.Indirectrequest_eventrect_touch, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(1117366549682423204UL, HandlerFactory.Handler<uint>(this.Indirectrequest_change_npcjoinmode, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Three keys take the same condition_status_struct[] payload: this one, sub_condition
			// and add_condition. They route to different events, so subscribers tell them apart by
			// which event fires, not by the data type.
			this.HandlerMap.Add(1057139699923231349UL, HandlerFactory.Handler<condition_status_struct[]>(this.Indirectupdate_condition, BoxerTags.Extend<condition_status_struct>(x => BoxerTag<condition_status_struct>.Tag.Unbox(x))));
			// Same argument shape as request_generate_npc, yet it has a separate key and event;
			// the first uint is named parentcharacterobjectid on the receiving method.
			this.HandlerMap.Add(565125155610233244UL, HandlerFactory.Handler<uint, uint, generate_npcdata_struct[]>(this.Indirectrequest_generate_characters_npc, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), BoxerTags.Extend<generate_npcdata_struct>(x => BoxerTag<generate_npcdata_struct>.Tag.Unbox(x))));
			this.HandlerMap.Add(977997971255260415UL, HandlerFactory.Handler<uint>(this.Indirectrequest_join_chatroom_guildmember, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(726344182056245110UL, HandlerFactory.Handler<uint>(this.Indirectend_standbyroom_initialize, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Mixed types: the first lambda unboxes a uint objectid and the second a vector2_xz
			// position, each through the BoxerTag for its own position's type.
			this.HandlerMap.Add(878312635878718414UL, HandlerFactory.Handler<uint, vector2_xz>(this.Indirecthoming, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<vector2_xz>.Tag.Unbox(x)));
			this.HandlerMap.Add(17497520714198065UL, HandlerFactory.Handler<uint>(this.Indirectrequest_update_quest, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(58597839357996072UL, HandlerFactory.Handler<uint>(this.Indirectrequest_instantparty_create, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(939354794581837509UL, HandlerFactory.Handler<uint>(this.Indirectuse_stone_respawn, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(663034872864357156UL, HandlerFactory.Handler<uint>(this.Indirectrequest_instantparty_updateslotdetaile, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(167791958888496636UL, HandlerFactory.Handler<uint>(this.Indirectrequest_remove_character, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(680072483341627022UL, HandlerFactory.Handler<uint>(this.Indirectstandbyroom_request_game_start, x => BoxerTag<uint>.Tag.Unbox(x)));
			// An array of request_regenerate_parts_struct, built through Extend like the other
			// array entries.
			this.HandlerMap.Add(163615082738896624UL, HandlerFactory.Handler<request_regenerate_parts_struct[]>(this.Indirectrequest_regenerate_parts, BoxerTags.Extend<request_regenerate_parts_struct>(x => BoxerTag<request_regenerate_parts_struct>.Tag.Unbox(x))));
			// Four uint arguments, in order objectid, bulletobjid, skillid and actionid; popbullet
			// later takes the same four first and adds a direction.
			this.HandlerMap.Add(985205098343024926UL, HandlerFactory.Handler<uint, uint, uint, uint>(this.Indirectvanishbullet, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(480149637085118427UL, HandlerFactory.Handler<vectortarget_struct[]>(this.Indirectbroadcast_vectortargets, BoxerTags.Extend<vectortarget_struct>(x => BoxerTag<vectortarget_struct>.Tag.Unbox(x))));
			// Three different types in one message: eventrectid as uint, abstime as ulong and
			// onoffflag as bool. Changing one generic argument here means changing the matching
			// lambda's BoxerTag, the event's delegate type and Indirectrequest_eventrect_timer's
			// parameter together.
			this.HandlerMap.Add(70954938967192994UL, HandlerFactory.Handler<uint, ulong, bool>(this.Indirectrequest_eventrect_timer, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<ulong>.Tag.Unbox(x), x => BoxerTag<bool>.Tag.Unbox(x)));
			this.HandlerMap.Add(1064779169626815541UL, HandlerFactory.Handler<uint>(this.Indirectrequest_touch_object, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(1096633535387517316UL, HandlerFactory.Handler<condition_status_struct[]>(this.Indirectsub_condition, BoxerTags.Extend<condition_status_struct>(x => BoxerTag<condition_status_struct>.Tag.Unbox(x))));
			this.HandlerMap.Add(180870476422071520UL, HandlerFactory.Handler<uint>(this.Indirectexit_room, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Two uints reach Indirectdebug_request_ready as questid then debugcharacterid.
			this.HandlerMap.Add(943361370277183373UL, HandlerFactory.Handler<uint, uint>(this.Indirectdebug_request_ready, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(1079672095318746284UL, HandlerFactory.Handler<uint>(this.Indirectrequest_round_score, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Two strings, targetname then message; nothing in this class checks or alters their
			// content before the event is raised.
			this.HandlerMap.Add(884462767470681541UL, HandlerFactory.Handler<string, string>(this.Indirectpush_wisper, x => BoxerTag<string>.Tag.Unbox(x), x => BoxerTag<string>.Tag.Unbox(x)));
			this.HandlerMap.Add(1122988368423989970UL, HandlerFactory.Handler<uint>(this.Indirectresponse_push_wisper, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(165305301182238003UL, HandlerFactory.Handler<uint>(this.Indirectrequest_call_questhelp, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(907870557046520614UL, HandlerFactory.Handler<uint>(this.Indirectrequest_use_stackeditem, x => BoxerTag<uint>.Tag.Unbox(x)));
			// A scalar and an array together: objectid is unboxed directly and privateflag through
			// Extend<uint>. The lambda parameter name y is local to that lambda and has no effect
			// on the result.
			this.HandlerMap.Add(754561159478252422UL, HandlerFactory.Handler<uint, uint[]>(this.Indirectupdate_privateflag, x => BoxerTag<uint>.Tag.Unbox(x), BoxerTags.Extend<uint>(y => BoxerTag<uint>.Tag.Unbox(y))));
			this.HandlerMap.Add(1001007373772209348UL, HandlerFactory.Handler<action_param_struct[]>(this.Indirectaction, BoxerTags.Extend<action_param_struct>(x => BoxerTag<action_param_struct>.Tag.Unbox(x))));
			this.HandlerMap.Add(888028688480461040UL, HandlerFactory.Handler<uint>(this.Indirectrequest_quest_retire, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(419906131361844078UL, HandlerFactory.Handler<uint>(this.Indirectrequest_update_warehouse, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(779689625608693438UL, HandlerFactory.Handler<uint>(this.Indirectrequest_stage_param, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Two ulongs then an auth_param value, unboxed in that order into version_major,
			// version_minor and auth.
			this.HandlerMap.Add(519819402220003384UL, HandlerFactory.Handler<ulong, ulong, auth_param>(this.Indirectresponse_auth_param, x => BoxerTag<ulong>.Tag.Unbox(x), x => BoxerTag<ulong>.Tag.Unbox(x), x => BoxerTag<auth_param>.Tag.Unbox(x)));
			this.HandlerMap.Add(701907079012985605UL, HandlerFactory.Handler<uint>(this.Indirectrequest_stone_stamina_recovery, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(44906268111067112UL, HandlerFactory.Handler<condition_status_struct[]>(this.Indirectadd_condition, BoxerTags.Extend<condition_status_struct>(x => BoxerTag<condition_status_struct>.Tag.Unbox(x))));
			this.HandlerMap.Add(828660574196576508UL, HandlerFactory.Handler<uint>(this.Indirectend_teleport, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(963818542933564237UL, HandlerFactory.Handler<uint>(this.Indirectrequest_update_stackeditem, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(119304692847209838UL, HandlerFactory.Handler<uint>(this.Indirectrequest_ready, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Two uints, objectid then emotionid.
			this.HandlerMap.Add(317625353093391884UL, HandlerFactory.Handler<uint, uint>(this.Indirectrequest_emotion, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(837903391999842979UL, HandlerFactory.Handler<uint>(this.Indirectend_pvp_standbyround_initialize, x => BoxerTag<uint>.Tag.Unbox(x)));
			// An attack_param_struct array, using the same Extend pattern as the action entry for
			// action_param_struct.
			this.HandlerMap.Add(810091378320334658UL, HandlerFactory.Handler<attack_param_struct[]>(this.Indirectattack, BoxerTags.Extend<attack_param_struct>(x => BoxerTag<attack_param_struct>.Tag.Unbox(x))));
			// Three arguments: message_type and targetobjectid as uint, then message as string.
			this.HandlerMap.Add(630189098760565654UL, HandlerFactory.Handler<uint, uint, string>(this.Indirectpush_message, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<string>.Tag.Unbox(x)));
			// A single ulong, the one-argument counterpart to the two-ulong pong_up entry.
			this.HandlerMap.Add(30738920111980433UL, HandlerFactory.Handler<ulong>(this.Indirectping_up, x => BoxerTag<ulong>.Tag.Unbox(x)));
			this.HandlerMap.Add(771119858326840267UL, HandlerFactory.Handler<uint>(this.Indirectsuggestion_surrender, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Two uints, targetobjectid then respawnlocationid, whereas use_continuecoin takes
			// only the first of these.
			this.HandlerMap.Add(889409046952087692UL, HandlerFactory.Handler<uint, uint>(this.Indirectuse_respawncoin, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(950891260929885295UL, HandlerFactory.Handler<uint>(this.Indirectrequest_character_select, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(995058068917956858UL, HandlerFactory.Handler<ulong>(this.Indirectping_down_return, x => BoxerTag<ulong>.Tag.Unbox(x)));
			this.HandlerMap.Add(645284961074686821UL, HandlerFactory.Handler<abnormal_status_struct[]>(this.Indirectadd_abnormal_status, BoxerTags.Extend<abnormal_status_struct>(x => BoxerTag<abnormal_status_struct>.Tag.Unbox(x))));
			this.HandlerMap.Add(807495288535835360UL, HandlerFactory.Handler<uint>(this.Indirectrequest_instantparty_exit, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(118879966483935502UL, HandlerFactory.Handler<uint>(this.Indirectrequest_npc_param, x => BoxerTag<uint>.Tag.Unbox(x)));
			// One scalar and two independent arrays: id as uint, then value_index and add_values,
			// each converted by its own Extend<uint>. No length comparison between the two arrays
			// happens in this class.
			this.HandlerMap.Add(81958356219754457UL, HandlerFactory.Handler<uint, uint[], uint[]>(this.Indirectrequest_status_add_value_update, x => BoxerTag<uint>.Tag.Unbox(x), BoxerTags.Extend<uint>(y => BoxerTag<uint>.Tag.Unbox(y)), BoxerTags.Extend<uint>(z => BoxerTag<uint>.Tag.Unbox(z))));
			this.HandlerMap.Add(481755009663387298UL, HandlerFactory.Handler<uint>(this.Indirectrequest_start_action, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(351002258167428076UL, HandlerFactory.Handler<uint>(this.Indirectrequest_match_result, x => BoxerTag<uint>.Tag.Unbox(x)));
			// A uint objectid followed by a string message.
			this.HandlerMap.Add(298032016199383523UL, HandlerFactory.Handler<uint, string>(this.Indirectrequest_send_chat, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<string>.Tag.Unbox(x)));
			this.HandlerMap.Add(82777231798842882UL, HandlerFactory.Handler<uint>(this.Indirectrequest_fishing_start, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(91298599817293125UL, HandlerFactory.Handler<uint>(this.Indirectrequest_avatar_visibleflag_change, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(464421859675115758UL, HandlerFactory.Handler<uint>(this.Indirectrequest_respawn, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(91222189932606539UL, HandlerFactory.Handler<objecttarget_struct[]>(this.Indirectbroadcast_objecttargets, BoxerTags.Extend<objecttarget_struct>(x => BoxerTag<objecttarget_struct>.Tag.Unbox(x))));
			this.HandlerMap.Add(614327355033878331UL, HandlerFactory.Handler<uint>(this.Indirectrequest_standbyroom_update_slotmemberstatus, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Two uints and a string arrive as ipaddress, port and token. The uint values are
			// passed on exactly as unboxed, with no conversion in this class.
			this.HandlerMap.Add(254057751247231856UL, HandlerFactory.Handler<uint, uint, string>(this.Indirectrequest_connection_change, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<string>.Tag.Unbox(x)));
			this.HandlerMap.Add(80149448817554133UL, HandlerFactory.Handler<uint>(this.Indirectrequest_stamina_information, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(792997714681220882UL, HandlerFactory.Handler<uint>(this.Indirectrequest_temporary_leaving, x => BoxerTag<uint>.Tag.Unbox(x)));
			// An array of charge_move_struct, routed to charge_move; it is separate from the move
			// entry even though both methods name their parameter movedata.
			this.HandlerMap.Add(307702915404697961UL, HandlerFactory.Handler<charge_move_struct[]>(this.Indirectcharge_move, BoxerTags.Extend<charge_move_struct>(x => BoxerTag<charge_move_struct>.Tag.Unbox(x))));
			this.HandlerMap.Add(813765284533762423UL, HandlerFactory.Handler<uint>(this.Indirectrequest_instantparty_invite, x => BoxerTag<uint>.Tag.Unbox(x)));
			// A uint target then a string message.
			this.HandlerMap.Add(856673894622289620UL, HandlerFactory.Handler<uint, string>(this.Indirectpush_shout, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<string>.Tag.Unbox(x)));
			this.HandlerMap.Add(923399361846500530UL, HandlerFactory.Handler<uint>(this.Indirectend_initialize, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(939832037271706647UL, HandlerFactory.Handler<uint>(this.Indirectsuggestion_surrender_response, x => BoxerTag<uint>.Tag.Unbox(x)));
			// The widest entry: four uints then a vector2_xz_direction, with five lambdas in the
			// same order as Indirectpopbullet's parameters.
			this.HandlerMap.Add(270543659922084269UL, HandlerFactory.Handler<uint, uint, uint, uint, vector2_xz_direction>(this.Indirectpopbullet, x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<uint>.Tag.Unbox(x), x => BoxerTag<vector2_xz_direction>.Tag.Unbox(x)));
			this.HandlerMap.Add(863633887293373519UL, HandlerFactory.Handler<uint>(this.Indirectrequest_object_param, x => BoxerTag<uint>.Tag.Unbox(x)));
			this.HandlerMap.Add(599620163310974905UL, HandlerFactory.Handler<uint>(this.Indirectrequest_change_battlemap, x => BoxerTag<uint>.Tag.Unbox(x)));
			// Last registration; a key not listed here gets no handler from this class, whatever
			// events exist below.
			this.HandlerMap.Add(488645701648875553UL, HandlerFactory.Handler<uint>(this.Indirectrequest_return_temporary_leaving, x => BoxerTag<uint>.Tag.Unbox(x)));
		}
		/// <summary>
		/// Each event's delegate lists the same types, in the same order, as the Handler generic
		/// arguments for its key, which lets its Indirect method forward the parameters unchanged.
		/// </summary>
		public event System.Action<move_struct[]> move;
		public event System.Action<uint> request_eventlocation_param;
		public event System.Action<uint> request_standbyroom_slotdetailupdate;
		/// <summary>
		/// Subscribers get the uint[] built by the handler itself, not a copy made here.
		/// </summary>
		public event System.Action<uint[]> request_standbyroom_slottypechange;
		public event System.Action<uint> request_party_param;
		public event System.Action<uint> request_room_statuschange;
		public event System.Action<string> ex_debug_command;
		public event System.Action<uint> request_standbyroom_updateinformation;
		public event System.Action<equip_item_struct[]> request_sell_result_item;
		public event System.Action<uint> request_change_teamside;
		public event System.Action<hate_struct[]> update_hate;
		/// <summary>
		/// Shares its delegate type with request_generate_characters_npc; only which event is
		/// raised separates the two messages.
		/// </summary>
		public event System.Action<uint, uint, generate_npcdata_struct[]> request_generate_npc;
		public event System.Action<uint> standbyroom_request_hostchange;
		public event System.Action<uint> use_continuecoin;
		public event System.Action<uint> response_instantparty_invite_recv;
		/// <summary>
		/// Two ulongs; the Indirect method names them sv_time and cl_time, but the delegate itself
		/// carries no names.
		/// </summary>
		public event System.Action<ulong, ulong> pong_up;
		public event System.Action<uint> stage_move_end;
		public event System.Action<uint, uint, uint> request_eventrect_touch;
		public event System.Action<uint> request_change_npcjoinmode;
		public event System.Action<condition_status_struct[]> update_condition;
		public event System.Action<uint, uint, generate_npcdata_struct[]> request_generate_characters_npc;
		public event System.Action<uint> request_join_chatroom_guildmember;
		public event System.Action<uint> end_standbyroom_initialize;
		public event System.Action<uint, vector2_xz> homing;
		public event System.Action<uint> request_update_quest;
		public event System.Action<uint> request_instantparty_create;
		public event System.Action<uint> use_stone_respawn;
		public event System.Action<uint> request_instantparty_updateslotdetaile;
		public event System.Action<uint> request_remove_character;
		public event System.Action<uint> standbyroom_request_game_start;
		public event System.Action<request_regenerate_parts_struct[]> request_regenerate_parts;
		public event System.Action<uint, uint, uint, uint> vanishbullet;
		public event System.Action<vectortarget_struct[]> broadcast_vectortargets;
		/// <summary>
		/// Delegate arguments follow the registration order: uint, ulong, bool.
		/// </summary>
		public event System.Action<uint, ulong, bool> request_eventrect_timer;
		public event System.Action<uint> request_touch_object;
		public event System.Action<condition_status_struct[]> sub_condition;
		public event System.Action<uint> exit_room;
		public event System.Action<uint, uint> debug_request_ready;
		public event System.Action<uint> request_round_score;
		public event System.Action<string, string> push_wisper;
		public event System.Action<uint> response_push_wisper;
		public event System.Action<uint> request_call_questhelp;
		public event System.Action<uint> request_use_stackeditem;
		public event System.Action<uint, uint[]> update_privateflag;
		/// <summary>
		/// The event named action, raised from Indirectaction with the whole action_param_struct
		/// array.
		/// </summary>
		public event System.Action<action_param_struct[]> action;
		public event System.Action<uint> request_quest_retire;
		public event System.Action<uint> request_update_warehouse;
		public event System.Action<uint> request_stage_param;
		/// <summary>
		/// Receives the two ulong values and the auth_param exactly as unboxed.
		/// </summary>
		public event System.Action<ulong, ulong, auth_param> response_auth_param;
		public event System.Action<uint> request_stone_stamina_recovery;
		public event System.Action<condition_status_struct[]> add_condition;
		public event System.Action<uint> end_teleport;
		public event System.Action<uint> request_update_stackeditem;
		public event System.Action<uint> request_ready;
		public event System.Action<uint, uint> request_emotion;
		public event System.Action<uint> end_pvp_standbyround_initialize;
		public event System.Action<attack_param_struct[]> attack;
		public event System.Action<uint, uint, string> push_message;
		public event System.Action<ulong> ping_up;
		public event System.Action<uint> suggestion_surrender;
		public event System.Action<uint, uint> use_respawncoin;
		public event System.Action<uint> request_character_select;
		public event System.Action<ulong> ping_down_return;
		public event System.Action<abnormal_status_struct[]> add_abnormal_status;
		public event System.Action<uint> request_instantparty_exit;
		public event System.Action<uint> request_npc_param;
		/// <summary>
		/// The two uint[] arguments arrive in registration order, value_index before add_values.
		/// </summary>
		public event System.Action<uint, uint[], uint[]> request_status_add_value_update;
		public event System.Action<uint> request_start_action;
		public event System.Action<uint> request_match_result;
		public event System.Action<uint, string> request_send_chat;
		public event System.Action<uint> request_fishing_start;
		public event System.Action<uint> request_avatar_visibleflag_change;
		public event System.Action<uint> request_respawn;
		public event System.Action<objecttarget_struct[]> broadcast_objecttargets;
		public event System.Action<uint> request_standbyroom_update_slotmemberstatus;
		public event System.Action<uint, uint, string> request_connection_change;
		public event System.Action<uint> request_stamina_information;
		public event System.Action<uint> request_temporary_leaving;
		public event System.Action<charge_move_struct[]> charge_move;
		public event System.Action<uint> request_instantparty_invite;
		public event System.Action<uint, string> push_shout;
		public event System.Action<uint> end_initialize;
		public event System.Action<uint> suggestion_surrender_response;
		/// <summary>
		/// Five-argument delegate, matching the widest registration.
		/// </summary>
		public event System.Action<uint, uint, uint, uint, vector2_xz_direction> popbullet;
		public event System.Action<uint> request_object_param;
		public event System.Action<uint> request_change_battlemap;
		/// <summary>
		/// Last event. Like the others, it can be raised only from inside this class, because C#
		/// lets outside code only add or remove handlers on a field-like event.
		/// </summary>
		public event System.Action<uint> request_return_temporary_leaving;
		/// <summary>
		/// Target of the handler stored under move's key. The null check matters because an event
		/// with no subscribers holds null, and invoking it would throw NullReferenceException.
		/// </summary>
		private void Indirectmove(move_struct[] movedata) {
			if (move != null) {
				// Subscribers run in the order they were attached. If one throws, the rest are
				// skipped and the exception leaves this method for whatever ran the handler.
				move(movedata);
			}
		}
		/// <summary>
		/// Same pattern for a single uint: stage is passed through unchanged.
		/// </summary>
		private void Indirectrequest_eventlocation_param(uint stage) {
			if (request_eventlocation_param != null) {
				request_eventlocation_param(stage);
			}
		}
		/// <summary>
		/// The parameter named dummy is only forwarded; this method never reads it.
		/// </summary>
		private void Indirectrequest_standbyroom_slotdetailupdate(uint dummy) {
			if (request_standbyroom_slotdetailupdate != null) {
				request_standbyroom_slotdetailupdate(dummy);
			}
		}
		/// <summary>
		/// The array reference is handed on, so every subscriber sees the same slottype instance,
		/// and a change made by one is visible to those after it.
		/// </summary>
		private void Indirectrequest_standbyroom_slottypechange(uint[] slottype) {
			if (request_standbyroom_slottypechange != null) {
				request_standbyroom_slottypechange(slottype);
			}
		}
		/// <summary>
		/// objectid goes to request_party_param exactly as unboxed.
		/// </summary>
		private void Indirectrequest_party_param(uint objectid) {
			if (request_party_param != null) {
				request_party_param(objectid);
			}
		}
		private void Indirectrequest_room_statuschange(uint nextroom_status) {
			if (request_room_statuschange != null) {
				request_room_statuschange(nextroom_status);
			}
		}
		/// <summary>
		/// debugmessage is forwarded whatever its content, including empty; no test on it happens
		/// here.
		/// </summary>
		private void Indirectex_debug_command(string debugmessage) {
			if (ex_debug_command != null) {
				ex_debug_command(debugmessage);
			}
		}
		private void Indirectrequest_standbyroom_updateinformation(uint dummy) {
			if (request_standbyroom_updateinformation != null) {
				request_standbyroom_updateinformation(dummy);
			}
		}
		/// <summary>
		/// Same single-array forwarding as Indirectmove.
		/// </summary>
		private void Indirectrequest_sell_result_item(equip_item_struct[] sell_equip_item) {
			if (request_sell_result_item != null) {
				request_sell_result_item(sell_equip_item);
			}
		}
		private void Indirectrequest_change_teamside(uint changeteamside) {
			if (request_change_teamside != null) {
				request_change_teamside(changeteamside);
			}
		}
		private void Indirectupdate_hate(hate_struct[] hates) {
			if (update_hate != null) {
				update_hate(hates);
			}
		}
		/// <summary>
		/// All three values pass through in one call, so a subscriber gets both parent values and
		/// the npc data together.
		/// </summary>
		private void Indirectrequest_generate_npc(uint parentobjectid, uint parentprocessing, generate_npcdata_struct[] generate_npc) {
			if (request_generate_npc != null) {
				request_generate_npc(parentobjectid, parentprocessing, generate_npc);
			}
		}
		private void Indirectstandbyroom_request_hostchange(uint newhostobjectid) {
			if (standbyroom_request_hostchange != null) {
				standbyroom_request_hostchange(newhostobjectid);
			}
		}
		/// <summary>
		/// targetobjectid is passed through unchanged.
		/// </summary>
		private void Indirectuse_continuecoin(uint targetobjectid) {
			if (use_continuecoin != null) {
				use_continuecoin(targetobjectid);
			}
		}
		private void Indirectresponse_instantparty_invite_recv(uint answer) {
			if (response_instantparty_invite_recv != null) {
				response_instantparty_invite_recv(answer);
			}
		}
		/// <summary>
		/// Forwards sv_time and cl_time in the order they were unboxed.
		/// </summary>
		private void Indirectpong_up(ulong sv_time, ulong cl_time) {
			if (pong_up != null) {
				pong_up(sv_time, cl_time);
			}
		}
		private void Indirectstage_move_end(uint stageid) {
			if (stage_move_end != null) {
				stage_move_end(stageid);
			}
		}
		/// <summary>
		/// The three uints keep their order: onstageid, uid, eventid.
		/// </summary>
		private void Indirectrequest_eventrect_touch(uint onstageid, uint uid, uint eventid) {
			if (request_eventrect_touch != null) {
				request_eventrect_touch(onstageid, uid, eventid);
			}
		}
		private void Indirectrequest_change_npcjoinmode(uint change_npcjoin) {
			if (request_change_npcjoinmode != null) {
				request_change_npcjoinmode(change_npcjoin);
			}
		}
		private void Indirectupdate_condition(condition_status_struct[] status) {
			if (update_condition != null) {
				update_condition(status);
			}
		}
		/// <summary>
		/// Same forwarding as Indirectrequest_generate_npc, but it raises
		/// request_generate_characters_npc instead.
		/// </summary>
		private void Indirectrequest_generate_characters_npc(uint parentcharacterobjectid, uint parentprocessing, generate_npcdata_struct[] generate_npc) {
			if (request_generate_characters_npc != null) {
				request_generate_characters_npc(parentcharacterobjectid, parentprocessing, generate_npc);
			}
		}
		private void Indirectrequest_join_chatroom_guildmember(uint dummy) {
			if (request_join_chatroom_guildmember != null) {
				request_join_chatroom_guildmember(dummy);
			}
		}
		private void Indirectend_standbyroom_initialize(uint dummy) {
			if (end_standbyroom_initialize != null) {
				end_standbyroom_initialize(dummy);
			}
		}
		/// <summary>
		/// Passes the vector2_xz value along with objectid.
		/// </summary>
		private void Indirecthoming(uint objectid, vector2_xz position) {
			if (homing != null) {
				homing(objectid, position);
			}
		}
		private void Indirectrequest_update_quest(uint dummy) {
			if (request_update_quest != null) {
				request_update_quest(dummy);
			}
		}
		private void Indirectrequest_instantparty_create(uint option) {
			if (request_instantparty_create != null) {
				request_instantparty_create(option);
			}
		}
		/// <summary>
		/// targetobjectid is passed through unchanged to use_stone_respawn.
		/// </summary>
		private void Indirectuse_stone_respawn(uint targetobjectid) {
			if (use_stone_respawn != null) {
				use_stone_respawn(targetobjectid);
			}
		}
		private void Indirectrequest_instantparty_updateslotdetaile(uint newdetaile) {
			if (request_instantparty_updateslotdetaile != null) {
				request_instantparty_updateslotdetaile(newdetaile);
			}
		}
		private void Indirectrequest_remove_character(uint removeobjectid) {
			if (request_remove_character != null) {
				request_remove_character(removeobjectid);
			}
		}
		private void Indirectstandbyroom_request_game_start(uint dummy) {
			if (standbyroom_request_game_start != null) {
				standbyroom_request_game_start(dummy);
			}
		}
		/// <summary>
		/// Forwards the whole targetparts array in one event call rather than element by element.
		/// </summary>
		private void Indirectrequest_regenerate_parts(request_regenerate_parts_struct[] targetparts) {
			if (request_regenerate_parts != null) {
				request_regenerate_parts(targetparts);
			}
		}
		/// <summary>
		/// Four uints forwarded in a single call.
		/// </summary>
		private void Indirectvanishbullet(uint objectid, uint bulletobjid, uint skillid, uint actionid) {
			if (vanishbullet != null) {
				vanishbullet(objectid, bulletobjid, skillid, actionid);
			}
		}
		/// <summary>
		/// targets array forwarded whole, by reference.
		/// </summary>
		private void Indirectbroadcast_vectortargets(vectortarget_struct[] targets) {
			if (broadcast_vectortargets != null) {
				broadcast_vectortargets(targets);
			}
		}
		/// <summary>
		/// abstime stays a ulong and onoffflag a bool all the way from the handler to the
		/// subscriber.
		/// </summary>
		private void Indirectrequest_eventrect_timer(uint eventrectid, ulong abstime, bool onoffflag) {
			if (request_eventrect_timer != null) {
				request_eventrect_timer(eventrectid, abstime, onoffflag);
			}
		}
		/// <summary>
		/// objectid is passed through unchanged.
		/// </summary>
		private void Indirectrequest_touch_object(uint objectid) {
			if (request_touch_object != null) {
				request_touch_object(objectid);
			}
		}
		private void Indirectsub_condition(condition_status_struct[] status) {
			if (sub_condition != null) {
				sub_condition(status);
			}
		}
		/// <summary>
		/// The value named dummy is forwarded without being read.
		/// </summary>
		private void Indirectexit_room(uint dummy) {
			if (exit_room != null) {
				exit_room(dummy);
			}
		}
		/// <summary>
		/// Forwards questid and debugcharacterid in order.
		/// </summary>
		private void Indirectdebug_request_ready(uint questid, uint debugcharacterid) {
			if (debug_request_ready != null) {
				debug_request_ready(questid, debugcharacterid);
			}
		}
		private void Indirectrequest_round_score(uint objectid) {
			if (request_round_score != null) {
				request_round_score(objectid);
			}
		}
		/// <summary>
		/// Two strings in the order they were unboxed, targetname first.
		/// </summary>
		private void Indirectpush_wisper(string targetname, string message) {
			if (push_wisper != null) {
				push_wisper(targetname, message);
			}
		}
		private void Indirectresponse_push_wisper(uint result) {
			if (response_push_wisper != null) {
				response_push_wisper(result);
			}
		}
		private void Indirectrequest_call_questhelp(uint dummy) {
			if (request_call_questhelp != null) {
				request_call_questhelp(dummy);
			}
		}
		private void Indirectrequest_use_stackeditem(uint stackeditemid) {
			if (request_use_stackeditem != null) {
				request_use_stackeditem(stackeditemid);
			}
		}
		/// <summary>
		/// objectid and its privateflag array travel together in one call.
		/// </summary>
		private void Indirectupdate_privateflag(uint objectid, uint[] privateflag) {
			if (update_privateflag != null) {
				update_privateflag(objectid, privateflag);
			}
		}
		/// <summary>
		/// Raising action here calls the event named action, not this method.
		/// </summary>
		private void Indirectaction(action_param_struct[] actions) {
			if (action != null) {
				action(actions);
			}
		}
		private void Indirectrequest_quest_retire(uint dummy) {
			if (request_quest_retire != null) {
				request_quest_retire(dummy);
			}
		}
		private void Indirectrequest_update_warehouse(uint dummy) {
			if (request_update_warehouse != null) {
				request_update_warehouse(dummy);
			}
		}
		private void Indirectrequest_stage_param(uint stageid) {
			if (request_stage_param != null) {
				request_stage_param(stageid);
			}
		}
		/// <summary>
		/// Forwards both version numbers and auth in one call.
		/// </summary>
		private void Indirectresponse_auth_param(ulong version_major, ulong version_minor, auth_param auth) {
			if (response_auth_param != null) {
				response_auth_param(version_major, version_minor, auth);
			}
		}
		private void Indirectrequest_stone_stamina_recovery(uint usestone) {
			if (request_stone_stamina_recovery != null) {
				request_stone_stamina_recovery(usestone);
			}
		}
		private void Indirectadd_condition(condition_status_struct[] status) {
			if (add_condition != null) {
				add_condition(status);
			}
		}
		private void Indirectend_teleport(uint objectid) {
			if (end_teleport != null) {
				end_teleport(objectid);
			}
		}
		private void Indirectrequest_update_stackeditem(uint dummy) {
			if (request_update_stackeditem != null) {
				request_update_stackeditem(dummy);
			}
		}
		/// <summary>
		/// The single uint, named debugcharacterid here, goes straight to request_ready.
		/// </summary>
		private void Indirectrequest_ready(uint debugcharacterid) {
			if (request_ready != null) {
				request_ready(debugcharacterid);
			}
		}
		private void Indirectrequest_emotion(uint objectid, uint emotionid) {
			if (request_emotion != null) {
				request_emotion(objectid, emotionid);
			}
		}
		private void Indirectend_pvp_standbyround_initialize(uint dummy) {
			if (end_pvp_standbyround_initialize != null) {
				end_pvp_standbyround_initialize(dummy);
			}
		}
		/// <summary>
		/// attacks array forwarded whole.
		/// </summary>
		private void Indirectattack(attack_param_struct[] attacks) {
			if (attack != null) {
				attack(attacks);
			}
		}
		/// <summary>
		/// message_type, targetobjectid and message, in the order they were unboxed.
		/// </summary>
		private void Indirectpush_message(uint message_type, uint targetobjectid, string message) {
			if (push_message != null) {
				push_message(message_type, targetobjectid, message);
			}
		}
		/// <summary>
		/// One ulong, cl_time, whereas pong_up also carries sv_time.
		/// </summary>
		private void Indirectping_up(ulong cl_time) {
			if (ping_up != null) {
				ping_up(cl_time);
			}
		}
		private void Indirectsuggestion_surrender(uint dummy) {
			if (suggestion_surrender != null) {
				suggestion_surrender(dummy);
			}
		}
		/// <summary>
		/// Two uints forwarded in order, targetobjectid then respawnlocationid.
		/// </summary>
		private void Indirectuse_respawncoin(uint targetobjectid, uint respawnlocationid) {
			if (use_respawncoin != null) {
				use_respawncoin(targetobjectid, respawnlocationid);
			}
		}
		private void Indirectrequest_character_select(uint slotno) {
			if (request_character_select != null) {
				request_character_select(slotno);
			}
		}
		private void Indirectping_down_return(ulong sv_time) {
			if (ping_down_return != null) {
				ping_down_return(sv_time);
			}
		}
		private void Indirectadd_abnormal_status(abnormal_status_struct[] status) {
			if (add_abnormal_status != null) {
				add_abnormal_status(status);
			}
		}
		private void Indirectrequest_instantparty_exit(uint target) {
			if (request_instantparty_exit != null) {
				request_instantparty_exit(target);
			}
		}
		private void Indirectrequest_npc_param(uint dummy) {
			if (request_npc_param != null) {
				request_npc_param(dummy);
			}
		}
		/// <summary>
		/// id and both arrays go out in one call, with the arrays passed by reference.
		/// </summary>
		private void Indirectrequest_status_add_value_update(uint id, uint[] value_index, uint[] add_values) {
			if (request_status_add_value_update != null) {
				request_status_add_value_update(id, value_index, add_values);
			}
		}
		private void Indirectrequest_start_action(uint dummy) {
			if (request_start_action != null) {
				request_start_action(dummy);
			}
		}
		private void Indirectrequest_match_result(uint dummy) {
			if (request_match_result != null) {
				request_match_result(dummy);
			}
		}
		/// <summary>
		/// objectid then the chat string.
		/// </summary>
		private void Indirectrequest_send_chat(uint objectid, string message) {
			if (request_send_chat != null) {
				request_send_chat(objectid, message);
			}
		}
		private void Indirectrequest_fishing_start(uint mode) {
			if (request_fishing_start != null) {
				request_fishing_start(mode);
			}
		}
		private void Indirectrequest_avatar_visibleflag_change(uint visibleflag) {
			if (request_avatar_visibleflag_change != null) {
				request_avatar_visibleflag_change(visibleflag);
			}
		}
		private void Indirectrequest_respawn(uint stage_object_id) {
			if (request_respawn != null) {
				request_respawn(stage_object_id);
			}
		}
		private void Indirectbroadcast_objecttargets(objecttarget_struct[] targets) {
			if (broadcast_objecttargets != null) {
				broadcast_objecttargets(targets);
			}
		}
		private void Indirectrequest_standbyroom_update_slotmemberstatus(uint memberdetail) {
			if (request_standbyroom_update_slotmemberstatus != null) {
				request_standbyroom_update_slotmemberstatus(memberdetail);
			}
		}
		/// <summary>
		/// All three values pass unchanged; ipaddress and port remain uint as unboxed.
		/// </summary>
		private void Indirectrequest_connection_change(uint ipaddress, uint port, string token) {
			if (request_connection_change != null) {
				request_connection_change(ipaddress, port, token);
			}
		}
		private void Indirectrequest_stamina_information(uint objectid) {
			if (request_stamina_information != null) {
				request_stamina_information(objectid);
			}
		}
		private void Indirectrequest_temporary_leaving(uint dummy) {
			if (request_temporary_leaving != null) {
				request_temporary_leaving(dummy);
			}
		}
		/// <summary>
		/// Forwards the charge_move_struct array, separate from the move event.
		/// </summary>
		private void Indirectcharge_move(charge_move_struct[] movedata) {
			if (charge_move != null) {
				charge_move(movedata);
			}
		}
		private void Indirectrequest_instantparty_invite(uint targetobjectid) {
			if (request_instantparty_invite != null) {
				request_instantparty_invite(targetobjectid);
			}
		}
		/// <summary>
		/// target then message, in that order.
		/// </summary>
		private void Indirectpush_shout(uint target, string message) {
			if (push_shout != null) {
				push_shout(target, message);
			}
		}
		private void Indirectend_initialize(uint dummy) {
			if (end_initialize != null) {
				end_initialize(dummy);
			}
		}
		private void Indirectsuggestion_surrender_response(uint answertype) {
			if (suggestion_surrender_response != null) {
				suggestion_surrender_response(answertype);
			}
		}
		/// <summary>
		/// All five values are forwarded in order, with position last.
		/// </summary>
		private void Indirectpopbullet(uint objectid, uint bulletobjid, uint skillid, uint actionid, vector2_xz_direction position) {
			if (popbullet != null) {
				popbullet(objectid, bulletobjid, skillid, actionid, position);
			}
		}
		private void Indirectrequest_object_param(uint stageid) {
			if (request_object_param != null) {
				request_object_param(stageid);
			}
		}
		/// <summary>
		/// changebattlemapid is passed through unchanged.
		/// </summary>
		private void Indirectrequest_change_battlemap(uint changebattlemapid) {
			if (request_change_battlemap != null) {
				request_change_battlemap(changebattlemapid);
			}
		}
		/// <summary>
		/// Last forwarding method, with the same check-then-raise steps as all the others. Adding a
		/// message therefore needs its own event, forwarding method and registration line.
		/// </summary>
		private void Indirectrequest_return_temporary_leaving(uint dummy) {
			if (request_return_temporary_leaving != null) {
				request_return_temporary_leaving(dummy);
			}
		}
	}
}
