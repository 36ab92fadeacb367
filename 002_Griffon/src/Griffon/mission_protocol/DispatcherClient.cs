using System;
using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
	/// <summary>
	/// Exposes one public event per server message and raises it after the message's arguments are
	/// decoded. Subscribers receive already-typed values in the argument order listed in each
	/// message's specification block.
	/// </summary>
	public class DispatcherClient : DispatcherBase
	{
		// protocol specification (json style):
		// {
		//   "id": "exit_player",
		//   "type": "request_receive",
		//   "description": "存在しないキャラクターの退出通知",
		//   "arguments": [
		//     {
		//       "description": "inというか、自分が見ているオブジェクトのオブジェクトid",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> exit_player;

		// protocol specification (json style):
		// {
		//   "id": "update_privateflag_notify",
		//   "type": "request_receive",
		//   "description": "特殊フラグ通知",
		//   "arguments": [
		//     {
		//       "description": "対象のオブジェクトid",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "[0]です。(掘る方向) 0:上方向  1:右方向   2:下方向   3:左方向",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "privateflag",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint[]> update_privateflag_notify;

		// protocol specification (json style):
		// {
		//   "id": "response_eventlocation_param",
		//   "type": "request_receive",
		//   "description": "イベント座標返答",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "eventloc",
		//       "protocolType": "struct eventlocation"
		//     }
		//   ]
		// }
		public event Action<eventlocation[]> response_eventlocation_param;

		// protocol specification (json style):
		// {
		//   "id": "pvp_disconnectcharacter",
		//   "type": "request_receive",
		//   "description": "キャラクター切断通知",
		//   "arguments": [
		//     {
		//       "description": "disconnect_object_id",
		//       "name": "disconnectobjectid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> pvp_disconnectcharacter;

		// protocol specification (json style):
		// {
		//   "id": "pop_wisper",
		//   "type": "request_receive",
		//   "description": "ウィスパー発生通知",
		//   "arguments": [
		//     {
		//       "description": "送信者名",
		//       "name": "fromname",
		//       "protocolType": "string"
		//     },
		//     {
		//       "description": "メッセージ",
		//       "name": "message",
		//       "protocolType": "string"
		//     }
		//   ]
		// }
		public event Action<string, string> pop_wisper;

		// protocol specification (json style):
		// {
		//   "id": "response_call_questhelp",
		//   "type": "request_receive",
		//   "description": "support-online救援際コールレスポンス",
		//   "arguments": [
		//     {
		//       "description": "0：救援呼出成功(コール開始),1：救援呼出成功(募集中)9：失敗",
		//       "name": "result",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "残りコール数 0～255",
		//       "name": "lastcount",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint> response_call_questhelp;

		// protocol specification (json style):
		// {
		//   "id": "request_disconnection",
		//   "type": "request_receive",
		//   "description": "切断確認",
		//   "arguments": [
		//     {
		//       "name": "mdoe",
		//       "protocolType": "constant uint",
		//       "value": 222
		//     }
		//   ]
		// }
		public event Action<uint> request_disconnection;

		// protocol specification (json style):
		// {
		//   "id": "response_stamina_information",
		//   "type": "request_receive",
		//   "description": "スタミナ情報取得返答通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "stamina",
		//       "protocolType": "struct stamina_struct"
		//     }
		//   ]
		// }
		public event Action<stamina_struct[]> response_stamina_information;

		// protocol specification (json style):
		// {
		//   "id": "call_critical_error",
		//   "type": "request_receive",
		//   "description": "クリティカルエラー",
		//   "arguments": [
		//     {
		//       "description": "エラーコード",
		//       "name": "error_code",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> call_critical_error;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_statuschange",
		//   "type": "request_receive",
		//   "description": "ルームステータス変更",
		//   "arguments": [
		//     {
		//       "description": "0：知らないステータス、1：クエスト選択中、2：ゲームスタート待機、3:開始ロード、4:クエスト中、5:クエスト終了",
		//       "name": "nextroom_status",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> standbyroom_statuschange;

		// protocol specification (json style):
		// {
		//   "id": "add_abnormal_status_notify",
		//   "type": "request_receive",
		//   "description": "状態異常追加通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "status",
		//       "protocolType": "struct abnormal_status_struct"
		//     }
		//   ]
		// }
		public event Action<abnormal_status_struct[]> add_abnormal_status_notify;

		// protocol specification (json style):
		// {
		//   "id": "response_start_action",
		//   "type": "request_receive",
		//   "description": "アクションゲーム開始返信",
		//   "arguments": [
		//     {
		//       "description": "クエスト開始時間",
		//       "name": "starttime",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<ulong> response_start_action;

		// protocol specification (json style):
		// {
		//   "id": "response_change_teamside",
		//   "type": "request_receive",
		//   "description": "終了済みにする",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> response_change_teamside;

		// protocol specification (json style):
		// {
		//   "id": "response_party_param",
		//   "type": "request_receive",
		//   "description": "パーティリーダ以下通知",
		//   "arguments": [
		//     {
		//       "name": "master",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "partymembers",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<uint, playerinformation[]> response_party_param;

		// protocol specification (json style):
		// {
		//   "id": "guildbattle_stage_initialize",
		//   "type": "request_receive",
		//   "description": "ギルド対抗戦ステージ開始",
		//   "arguments": [
		//     {
		//       "description": "自オブジェクトID",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "自所属チームID",
		//       "name": "selfteamid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "移動先ステージID",
		//       "name": "onstageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "難易度（[0]初級、[1]中級、[2]上級）",
		//       "name": "grade",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "[0]固定値:A(固定値：E勲章討伐指定)",
		//       "name": "guildbattlerank",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "味方チーム情報",
		//       "name": "leftteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "description": "敵チーム情報",
		//       "name": "rightteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "クエスト中の移動可能イベント座標情報",
		//       "name": "eventlocs",
		//       "protocolType": "struct eventlocation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "移動可能ステージIDのロケーションデータ",
		//       "name": "stageid",
		//       "protocolType": "struct stage_information"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "味方NPC(自オブジェクト除く)＋敵NPC",
		//       "name": "npcmasterids",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[]> guildbattle_stage_initialize;

		// protocol specification (json style):
		// {
		//   "id": "object_speek",
		//   "type": "request_receive",
		//   "description": "オブジェクト吹き出し通知",
		//   "arguments": [
		//     {
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "name": "textid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint> object_speek;

		// protocol specification (json style):
		// {
		//   "id": "update_mockbattle_teaminformation",
		//   "type": "request_receive",
		//   "description": "練習試合チーム情報通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "players",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<playerinformation[]> update_mockbattle_teaminformation;

		// protocol specification (json style):
		// {
		//   "id": "pvp_standbyroom_initialize",
		//   "type": "request_receive",
		//   "description": "PVP待合室初期化",
		//   "arguments": [
		//     {
		//       "description": "ルーム接続したクライアントのオブジェクトID",
		//       "name": "selfobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ルームホスト者のオブジェクトID",
		//       "name": "hostobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "チーム情報",
		//       "name": "team",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "description": "ルーム状態",
		//       "name": "room_status",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ルーム参加者情報",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "slotdetails",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "description": "背景情報",
		//       "name": "background",
		//       "protocolType": "struct backgroundparam_struct"
		//     },
		//     {
		//       "description": "スタートボタンステータス",
		//       "name": "startbuttonstatus",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "キャラクター情報",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "players",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<uint, uint, teaminformation, uint, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[]> pvp_standbyroom_initialize;

		// protocol specification (json style):
		// {
		//   "id": "update_team_battlepoint",
		//   "type": "request_receive",
		//   "description": "戦況更新通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "fixed",
		//         "length": 3,
		//         "type": "array"
		//       },
		//       "name": "points",
		//       "protocolType": "struct teampoint_struct"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "playerpoint",
		//       "protocolType": "struct round_result_character"
		//     }
		//   ]
		// }
		public event Action<teampoint_struct[], round_result_character[]> update_team_battlepoint;

		// protocol specification (json style):
		// {
		//   "id": "call_close_connection",
		//   "type": "request_receive",
		//   "description": "対戦接続断",
		//   "arguments": [
		//     {
		//       "name": "message",
		//       "protocolType": "string"
		//     }
		//   ]
		// }
		public event Action<string> call_close_connection;

		// protocol specification (json style):
		// {
		//   "id": "quest_result_failure",
		//   "type": "request_receive",
		//   "description": "クエストクリア失敗",
		//   "arguments": [
		//     {
		//       "name": "dummy",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> quest_result_failure;

		// protocol specification (json style):
		// {
		//   "id": "pop_shout",
		//   "type": "request_receive",
		//   "description": "シャウトメッセージ表示通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "messages",
		//       "protocolType": "struct shout_message_struct"
		//     }
		//   ]
		// }
		public event Action<shout_message_struct[]> pop_shout;

		// protocol specification (json style):
		// {
		//   "id": "response_match_result",
		//   "type": "request_receive",
		//   "description": "マッチ結果返信",
		//   "arguments": [
		//     {
		//       "name": "handicap",
		//       "protocolType": "float"
		//     },
		//     {
		//       "description": "勝利ボーナス(_matchbonus_)=(_goldmatchbonus_(金額固定値1000)*(_(選択コース難易度-2)*(難易度係数0.3))",
		//       "name": "matchbonus",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ポイント加点前　old_point_value",
		//       "name": "before_pvp_point",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ポイント加点後　new_point_value",
		//       "name": "after_before_pvp_point",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "result",
		//       "protocolType": "struct roundresult_struct"
		//     },
		//     {
		//       "description": "枚数を格納先",
		//       "name": "resultitem",
		//       "protocolType": "struct result_items_struct"
		//     },
		//     {
		//       "description": "　※該当するパラメータがない場合には０で表示",
		//       "name": "guildbattlescore",
		//       "protocolType": "struct guildbattleresult_struct"
		//     },
		//     {
		//       "description": "加算した名声",
		//       "name": "guildbattlefame",
		//       "protocolType": "struct guildbattlefameresult_struct"
		//     }
		//   ]
		// }
		public event Action<float, uint, uint, uint, roundresult_struct[], result_items_struct, guildbattleresult_struct, guildbattlefameresult_struct> response_match_result;

		// protocol specification (json style):
		// {
		//   "id": "move_notify",
		//   "type": "request_receive",
		//   "description": "移動通知",
		//   "arguments": [
		//     {
		//       "description": "_move_data_[N].object_id がオブジェクトの移動先位置を N 件格納する",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "movedata",
		//       "protocolType": "struct move_struct"
		//     }
		//   ]
		// }
		public event Action<move_struct[]> move_notify;

		// protocol specification (json style):
		// {
		//   "id": "response_instantparty_invite",
		//   "type": "request_receive",
		//   "description": "チャットルーム招待返信",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> response_instantparty_invite;

		// protocol specification (json style):
		// {
		//   "id": "chat_joinplayer",
		//   "type": "request_receive",
		//   "description": "チャットルーム入室者通知",
		//   "arguments": [
		//     {
		//       "name": "newplayer",
		//       "protocolType": "struct chatroomcharacterinformation"
		//     }
		//   ]
		// }
		public event Action<chatroomcharacterinformation> chat_joinplayer;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_game_start_count_down_cancel",
		//   "type": "request_receive",
		//   "description": "アクションゲーム開始・カウントダウンキャンセル",
		//   "arguments": [
		//     {
		//       "name": "dummy",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> standbyroom_game_start_count_down_cancel;

		// protocol specification (json style):
		// {
		//   "id": "call_game_ai",
		//   "type": "request_receive",
		//   "description": "アクション内NPCの挙動再開",
		//   "arguments": [
		//     {
		//       "description": "ステージID",
		//       "name": "stageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "NPC情報",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "npcmember",
		//       "protocolType": "struct npcinformation"
		//     }
		//   ]
		// }
		public event Action<uint, npcinformation[]> call_game_ai;

		// protocol specification (json style):
		// {
		//   "id": "response_instantparty_create",
		//   "type": "request_receive",
		//   "description": "チャットルーム作成返信",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> response_instantparty_create;

		// protocol specification (json style):
		// {
		//   "id": "charge_move_notify",
		//   "type": "request_receive",
		//   "description": "突進系動作通知",
		//   "arguments": [
		//     {
		//       "description": "_move_data_[N].object_id がオブジェクトの移動先位置を N 件格納する",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "movedata",
		//       "protocolType": "struct charge_move_struct"
		//     }
		//   ]
		// }
		public event Action<charge_move_struct[]> charge_move_notify;

		// protocol specification (json style):
		// {
		//   "id": "refusal_instantparty_invite",
		//   "type": "request_receive",
		//   "description": "チャットルーム招待拒否",
		//   "arguments": [
		//     {
		//       "name": "dummy",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> refusal_instantparty_invite;

		// protocol specification (json style):
		// {
		//   "id": "update_quest_counter",
		//   "type": "request_receive",
		//   "description": "クエストカウンタ",
		//   "arguments": [
		//     {
		//       "description": "カウンタの種類（0:アイテム獲得 1:撃破）",
		//       "name": "type",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "現在の数値",
		//       "name": "nowcount",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "目標値",
		//       "name": "maxcount",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint> update_quest_counter;

		// protocol specification (json style):
		// {
		//   "id": "call_server_message",
		//   "type": "request_receive",
		//   "description": "運営メッセージ送信",
		//   "arguments": [
		//     {
		//       "name": "message",
		//       "protocolType": "string"
		//     }
		//   ]
		// }
		public event Action<string> call_server_message;

		// protocol specification (json style):
		// {
		//   "id": "kicked_player",
		//   "type": "request_receive",
		//   "description": "退出させられたプレイヤー",
		//   "arguments": [
		//     {
		//       "description": "退出させられたオブジェクトid",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> kicked_player;

		// protocol specification (json style):
		// {
		//   "id": "popbullet_notify",
		//   "type": "request_receive",
		//   "description": "弾発射通知",
		//   "arguments": [
		//     {
		//       "description": "発射者id",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "現れる弾のid",
		//       "name": "bulletobjid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "スキルid",
		//       "name": "skillid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "アクションid",
		//       "name": "actionid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "生成位置",
		//       "name": "position",
		//       "protocolType": "struct vector2_xz_direction"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, uint, vector2_xz_direction> popbullet_notify;

		// protocol specification (json style):
		// {
		//   "id": "sharequest_standbyroom_initialize",
		//   "type": "request_receive",
		//   "description": "協力用待合室初期化",
		//   "arguments": [
		//     {
		//       "description": "ルーム接続したクライアントのオブジェクトID",
		//       "name": "selfobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ルームホスト者のオブジェクトID",
		//       "name": "hostobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "クエスト情報",
		//       "name": "questid",
		//       "protocolType": "struct questid_struct"
		//     },
		//     {
		//       "description": "ルーム状態",
		//       "name": "room_status",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "ルーム参加者情報",
		//       "name": "slotdetails",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "description": "背景情報",
		//       "name": "background",
		//       "protocolType": "struct backgroundparam_struct"
		//     },
		//     {
		//       "description": "スタートボタンステータス",
		//       "name": "startbuttonstatus",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "依頼制限時間情報",
		//       "name": "share_limit_time",
		//       "protocolType": "struct time_range_struct"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "キャラクター情報",
		//       "name": "players",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<uint, uint, questid_struct, uint, roomslotdetail_struct[], backgroundparam_struct, uint, time_range_struct, playerinformation[]> sharequest_standbyroom_initialize;

		// protocol specification (json style):
		// {
		//   "id": "pve_standbyroom_initialize",
		//   "type": "request_receive",
		//   "description": "PVE待合室初期化",
		//   "arguments": [
		//     {
		//       "description": "ルーム接続したクライアントのオブジェクトID",
		//       "name": "selfobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ルームホスト者のオブジェクトID",
		//       "name": "hostobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "クエスト情報",
		//       "name": "questid",
		//       "protocolType": "struct questid_struct"
		//     },
		//     {
		//       "description": "チーム情報",
		//       "name": "team",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "description": "ルーム状態",
		//       "name": "room_status",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "ルーム参加者情報",
		//       "name": "slotdetails",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "description": "背景情報",
		//       "name": "background",
		//       "protocolType": "struct backgroundparam_struct"
		//     },
		//     {
		//       "description": "スタートボタンステータス",
		//       "name": "startbuttonstatus",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "キャラクター情報",
		//       "name": "players",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<uint, uint, questid_struct, teaminformation, uint, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[]> pve_standbyroom_initialize;

		// protocol specification (json style):
		// {
		//   "id": "response_stage_param",
		//   "type": "request_receive",
		//   "description": "ステージ参加返信",
		//   "arguments": [
		//     {
		//       "description": "要求したステージID",
		//       "name": "requeststageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "partymembers",
		//       "protocolType": "struct playerinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "npcmember",
		//       "protocolType": "struct npcinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "オブジェクトクラスは未使用なので無視すること",
		//       "name": "objects",
		//       "protocolType": "struct objectinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "クエスト中の移動可能イベント座標情報 ",
		//       "name": "eventloc",
		//       "protocolType": "struct eventlocation"
		//     }
		//   ]
		// }
		public event Action<uint, playerinformation[], npcinformation[], objectinformation[], eventlocation[]> response_stage_param;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_slotdetailchange_notify",
		//   "type": "request_receive",
		//   "description": "待合室参加者情報変更通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "slotdetails",
		//       "protocolType": "struct roomslotdetail_struct"
		//     }
		//   ]
		// }
		public event Action<roomslotdetail_struct[]> standbyroom_slotdetailchange_notify;

		// protocol specification (json style):
		// {
		//   "id": "guildbattle_standbyround_initialize",
		//   "type": "request_receive",
		//   "description": "ギルド対抗戦待合室初期化",
		//   "arguments": [
		//     {
		//       "description": "ブラウザ側でのギルド対抗戦ＩＤ ",
		//       "name": "guildbattlecode",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ギルド対抗戦難易度",
		//       "name": "grade",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ギルド対抗戦レート（[0]固定値:A(固定値：E勲章討伐指定)）",
		//       "name": "guildbattlegrade",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "接続した人のｵﾌﾞｼﾞｪｸﾄID",
		//       "name": "selfobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "左（自チーム）情報",
		//       "name": "leftteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "左（自チーム）スロット情報",
		//       "name": "leftteamslot",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "name": "rightteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "rightteamslot",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "表示キャラクターリストデータ※入室順であり、チーム、スロット順で並んでいるわけではない",
		//       "name": "members",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, uint, teaminformation, roomslotdetail_struct[], teaminformation, roomslotdetail_struct[], playerinformation[]> guildbattle_standbyround_initialize;

		// protocol specification (json style):
		// {
		//   "id": "response_join_chatroom_guildmember",
		//   "type": "request_receive",
		//   "description": "ギルドルーム初回入室メンバー情報返信",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "members",
		//       "protocolType": "struct chatroomcharacterinformation"
		//     }
		//   ]
		// }
		public event Action<chatroomcharacterinformation[]> response_join_chatroom_guildmember;

		// protocol specification (json style):
		// {
		//   "id": "homing_notify",
		//   "type": "request_receive",
		//   "description": "誘導弾位置情報",
		//   "arguments": [
		//     {
		//       "description": "対象のオブジェクトid",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "posは中心値ではなく対象方向へのベクトル",
		//       "name": "position",
		//       "protocolType": "struct vector2_xz"
		//     }
		//   ]
		// }
		public event Action<uint, vector2_xz> homing_notify;

		// protocol specification (json style):
		// {
		//   "id": "response_object_param",
		//   "type": "request_receive",
		//   "description": "非NPCオブジェクト取得返答",
		//   "arguments": [
		//     {
		//       "description": "要求したステージID",
		//       "name": "stageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "objects",
		//       "protocolType": "struct objectinformation"
		//     }
		//   ]
		// }
		public event Action<uint, objectinformation[]> response_object_param;

		// protocol specification (json style):
		// {
		//   "id": "update_battlepoint",
		//   "type": "request_receive",
		//   "description": "戦況更新通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "param",
		//       "protocolType": "struct update_battlepoint_struct"
		//     }
		//   ]
		// }
		public event Action<update_battlepoint_struct[]> update_battlepoint;

		// protocol specification (json style):
		// {
		//   "id": "join_newplayer",
		//   "type": "request_receive",
		//   "description": "新規キャラクター情報（詳細版）",
		//   "arguments": [
		//     {
		//       "name": "newplayer",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<playerinformation> join_newplayer;

		// protocol specification (json style):
		// {
		//   "id": "dead_playercharacter",
		//   "type": "request_receive",
		//   "description": "キャラクター死亡通知",
		//   "arguments": [
		//     {
		//       "description": "死亡した対象のオブジェクトid",
		//       "name": "playerobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "対象がモンスターの場合は0",
		//       "name": "killingobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "復活時のパラメータ",
		//       "name": "respawanpram",
		//       "protocolType": "struct respawn_param_struct"
		//     },
		//     {
		//       "description": "ペナルティなし復活可能時間制限",
		//       "name": "no_penalty_limit",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "キャラクターペナルティを有する復活可能時間制限",
		//       "name": "penalty_limit",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<uint, uint, respawn_param_struct, ulong, ulong> dead_playercharacter;

		// protocol specification (json style):
		// {
		//   "id": "auth_result",
		//   "type": "request_receive",
		//   "description": "認証処理結果通知",
		//   "arguments": [
		//     {
		//       "description": "認証結果ID",
		//       "name": "resultcode",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> auth_result;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_round_start",
		//   "type": "request_receive",
		//   "description": "アクションゲーム開始時間",
		//   "arguments": [
		//     {
		//       "description": "アクションゲーム開始時間",
		//       "name": "roundstart_time",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "アクションゲーム終了時間",
		//       "name": "roundend_time",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<ulong, ulong> standbyroom_round_start;

		// protocol specification (json style):
		// {
		//   "id": "pong_down",
		//   "type": "request_receive",
		//   "description": "pong_down通知",
		//   "arguments": [
		//     {
		//       "description": "クライアントの時間",
		//       "name": "cl_time",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "サーバーの時間",
		//       "name": "sv_time",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<ulong, ulong> pong_down;

		// protocol specification (json style):
		// {
		//   "id": "action_notify",
		//   "type": "request_receive",
		//   "description": "アクション通知",
		//   "arguments": [
		//     {
		//       "description": "攻撃者",
		//       "name": "attacker_object_id",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "発動スキル",
		//       "name": "skillid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "発動スキルの固有アクション",
		//       "name": "skillactionid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "発動位置",
		//       "name": "position",
		//       "protocolType": "struct vector2_xz_direction"
		//     },
		//     {
		//       "description": "発動時点の状態異常フラグ",
		//       "name": "abnormal_status_flag",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "条件成功による状態ID",
		//       "name": "conditions",
		//       "protocolType": "struct battle_condition_struct"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, vector2_xz_direction, uint, battle_condition_struct[]> action_notify;

		// protocol specification (json style):
		// {
		//   "id": "request_auth_param",
		//   "type": "request_receive",
		//   "description": "認証リクエスト",
		//   "arguments": [
		//     {
		//       "name": "version_major",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "name": "version_minor",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "SERVER_ID_HARXOR",
		//       "name": "serverid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<ulong, ulong, uint> request_auth_param;

		// protocol specification (json style):
		// {
		//   "id": "add_potion_condition",
		//   "type": "request_receive",
		//   "description": "回復薬を消費したときに呼ばれ、condition_machineを初期化する",
		//   "arguments": [
		//     {
		//       "description": "消費した回復薬のスキルID",
		//       "name": "potionid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "回復対象プレイヤーのオブジェクトID",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "体力回復状態ID",
		//       "name": "conditionid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ステータスidsの9:MAXHPのindex",
		//       "name": "targetstatus",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "足される回復量（数値は1秒ごとに足される）",
		//       "name": "statusup",
		//       "protocolType": "int"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "条件成功による状態ID",
		//       "name": "conditions",
		//       "protocolType": "struct battle_condition_struct"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, uint, int, battle_condition_struct[]> add_potion_condition;

		// protocol specification (json style):
		// {
		//   "id": "questvaluetime_counter",
		//   "type": "request_receive",
		//   "description": "クエスト終了時間判定",
		//   "arguments": [
		//     {
		//       "description": "判定するクエスト終了条件。TIMESTOP以外はoptionvalue1とoptionvalue2が２つクエスト分の経過時間優先度のデータ",
		//       "name": "type",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "開始時間",
		//       "name": "start",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "終了時間",
		//       "name": "end",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "name": "optionvalue1",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "name": "optionvalue2",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<uint, ulong, ulong, ulong, ulong> questvaluetime_counter;

		// protocol specification (json style):
		// {
		//   "id": "exit_instantparty",
		//   "type": "request_receive",
		//   "description": "チャットルーム退室通知",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> exit_instantparty;

		// protocol specification (json style):
		// {
		//   "id": "condition_damage",
		//   "type": "request_receive",
		//   "description": "毒などの状態異常によるダメージ通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "condition_damages",
		//       "protocolType": "struct condition_damage_struct"
		//     }
		//   ]
		// }
		public event Action<condition_damage_struct[]> condition_damage;

		// protocol specification (json style):
		// {
		//   "id": "notify_avatar_visibleflag_change",
		//   "type": "request_receive",
		//   "description": "アバター表示フラグ変更通知",
		//   "arguments": [
		//     {
		//       "description": "対象のオブジェクトid",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "アバター表示フラグ",
		//       "name": "visibleflag",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint> notify_avatar_visibleflag_change;

		// protocol specification (json style):
		// {
		//   "id": "guildbattle_standbyroom_initialize",
		//   "type": "request_receive",
		//   "description": "ギルド対抗戦待合室初期化",
		//   "arguments": [
		//     {
		//       "description": "ルーム接続したクライアントのオブジェクトID",
		//       "name": "selfobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ルームホスト者のオブジェクトID",
		//       "name": "hostobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "チーム情報",
		//       "name": "team",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "description": "ルーム状態",
		//       "name": "room_status",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ギルド対抗戦情報",
		//       "name": "guildbattleinformation",
		//       "protocolType": "struct guildbattle_user_information_struct"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "ルーム参加者情報",
		//       "name": "slotdetails",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "description": "背景情報",
		//       "name": "background",
		//       "protocolType": "struct backgroundparam_struct"
		//     },
		//     {
		//       "description": "スタートボタンステータス",
		//       "name": "startbuttonstatus",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "キャラクター情報",
		//       "name": "players",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<uint, uint, teaminformation, uint, guildbattle_user_information_struct, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[]> guildbattle_standbyroom_initialize;

		// protocol specification (json style):
		// {
		//   "id": "quest_point_view",
		//   "type": "request_receive",
		//   "description": "クエストポイント表示（クエスト内限定）",
		//   "arguments": [
		//     {
		//       "description": "種類（0:。。。）",
		//       "name": "type",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "現在のポイント",
		//       "name": "count",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "獲得ポイント",
		//       "name": "difference",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint> quest_point_view;

		// protocol specification (json style):
		// {
		//   "id": "response_regenerate_parts",
		//   "type": "request_receive",
		//   "description": "破壊可能部位再生返答",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "targetparts",
		//       "protocolType": "struct response_regenerate_parts_struct"
		//     }
		//   ]
		// }
		public event Action<response_regenerate_parts_struct[]> response_regenerate_parts;

		// protocol specification (json style):
		// {
		//   "id": "vanishbullet_notify",
		//   "type": "request_receive",
		//   "description": "弾消失通知",
		//   "arguments": [
		//     {
		//       "description": "発射者id",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "消える弾のid",
		//       "name": "bulletobjid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "スキルid",
		//       "name": "skillid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "アクションid",
		//       "name": "actionid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, uint> vanishbullet_notify;

		// protocol specification (json style):
		// {
		//   "id": "pop_npc",
		//   "type": "request_receive",
		//   "description": "NPC情報",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "npcmember",
		//       "protocolType": "struct npcinformation"
		//     }
		//   ]
		// }
		public event Action<npcinformation[]> pop_npc;

		// protocol specification (json style):
		// {
		//   "id": "quest_stage_initialize",
		//   "type": "request_receive",
		//   "description": "PVEクエストステージ開始",
		//   "arguments": [
		//     {
		//       "description": "自オブジェクトID",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "自所属チームID",
		//       "name": "selfteamid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "クエストデータ",
		//       "name": "questid",
		//       "protocolType": "struct questid_struct"
		//     },
		//     {
		//       "description": "移動先ステージID",
		//       "name": "onstageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "クエスト中の移動可能イベント座標情報",
		//       "name": "eventlocs",
		//       "protocolType": "struct eventlocation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "移動可能ステージIDのロケーションデータ",
		//       "name": "stageid",
		//       "protocolType": "struct stage_information"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "味方NPC(自オブジェクト除く)＋敵NPC",
		//       "name": "npcmasterids",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint, questid_struct, uint, eventlocation[], stage_information[], uint[]> quest_stage_initialize;

		// protocol specification (json style):
		// {
		//   "id": "ping_down",
		//   "type": "request_receive",
		//   "description": "計測用ping casting",
		//   "arguments": [
		//     {
		//       "description": "クライアントの時間",
		//       "name": "cl_time",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "サーバーの時間",
		//       "name": "sv_time",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<ulong, ulong> ping_down;

		// protocol specification (json style):
		// {
		//   "id": "stage_move",
		//   "type": "request_receive",
		//   "description": "通常ステージ間移動通知",
		//   "arguments": [
		//     {
		//       "description": "対象のオブジェクトid",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "移動先ステージID",
		//       "name": "targetstageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "移動先の座標、方向",
		//       "name": "position",
		//       "protocolType": "struct vector2_xz_direction"
		//     },
		//     {
		//       "description": "スクリプト名",
		//       "name": "eventtscriptname",
		//       "protocolType": "string"
		//     },
		//     {
		//       "description": "開始時間",
		//       "name": "eventstarttime",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "終了時間",
		//       "name": "eventendtime",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<uint, uint, vector2_xz_direction, string, ulong, ulong> stage_move;

		// protocol specification (json style):
		// {
		//   "id": "status_add_value_notify",
		//   "type": "request_receive",
		//   "description": "ステータス値追加通知",
		//   "arguments": [
		//     {
		//       "description": "対象のオブジェクトid",
		//       "name": "id",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ステータスid[uint配列]",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "value_index",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "追加する値[uint配列]",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "add_values",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint[], uint[]> status_add_value_notify;

		// protocol specification (json style):
		// {
		//   "id": "add_hate",
		//   "type": "request_receive",
		//   "description": "ヘイト追加通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "hates",
		//       "protocolType": "struct hateaddvalue_struct"
		//     }
		//   ]
		// }
		public event Action<hateaddvalue_struct[]> add_hate;

		// protocol specification (json style):
		// {
		//   "id": "suggestion_surrender_notify",
		//   "type": "request_receive",
		//   "description": "降参提案通知",
		//   "arguments": [
		//     {
		//       "description": "提案を行ったキャラクターオブジェクトID",
		//       "name": "suggestion_objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "[0]-v2.52-未使用",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "answer",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint[]> suggestion_surrender_notify;

		// protocol specification (json style):
		// {
		//   "id": "quest_result_escape",
		//   "type": "request_receive",
		//   "description": "クエスト脱出（リスポーン時のクエスト終了）",
		//   "arguments": [
		//     {
		//       "description": "クエスト終了リザルトランク",
		//       "name": "resultrank",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "リザルトデータ",
		//       "name": "questresultdata",
		//       "protocolType": "struct questresultbase_struct"
		//     }
		//   ]
		// }
		public event Action<uint, questresultbase_struct> quest_result_escape;

		// protocol specification (json style):
		// {
		//   "id": "administration_message",
		//   "type": "request_receive",
		//   "description": "運営メッセージ(アドミンパネル)",
		//   "arguments": [
		//     {
		//       "description": "メッセージタイプ",
		//       "name": "type",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "メッセージ",
		//       "name": "message",
		//       "protocolType": "string"
		//     }
		//   ]
		// }
		public event Action<uint, string> administration_message;

		// protocol specification (json style):
		// {
		//   "id": "update_instantparty_member",
		//   "type": "request_receive",
		//   "description": "チャットルーム入室者リスト更新通知",
		//   "arguments": [
		//     {
		//       "description": "チャットルームリーダーオブジェクトID",
		//       "name": "leaderobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "members",
		//       "protocolType": "struct chatroomcharacterinformation"
		//     }
		//   ]
		// }
		public event Action<uint, chatroomcharacterinformation[]> update_instantparty_member;

		// protocol specification (json style):
		// {
		//   "id": "call_drop_result",
		//   "type": "request_receive",
		//   "description": "アクションゲームドロップ確定",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> call_drop_result;

		// protocol specification (json style):
		// {
		//   "id": "response_character_select",
		//   "type": "request_receive",
		//   "description": "ギルド対抗戦入室判定返答通知→gb_auth_character_with_guild_battle()",
		//   "arguments": [
		//     {
		//       "description": "認証結果（-1:入室不可, 0：認証失敗、1以上：認証成功（player_level等クライエントが表示に必要なパラメータが格納され返却される））",
		//       "name": "result",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "オブジェクトID",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "キャラクター表示情報",
		//       "name": "characterdata",
		//       "protocolType": "struct playerinformation"
		//     },
		//     {
		//       "description": "ギルド対抗戦情報",
		//       "name": "guildbattleinformation",
		//       "protocolType": "struct guildbattle_user_information_struct"
		//     }
		//   ]
		// }
		public event Action<uint, uint, playerinformation, guildbattle_user_information_struct> response_character_select;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_initialize",
		//   "type": "request_receive",
		//   "description": "通常クエスト用待合室初期化",
		//   "arguments": [
		//     {
		//       "description": "ルーム接続したクライアントのオブジェクトID",
		//       "name": "selfobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ルームホスト者のオブジェクトID",
		//       "name": "hostobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "クエスト情報",
		//       "name": "questid",
		//       "protocolType": "struct questid_struct"
		//     },
		//     {
		//       "description": "ルーム状態",
		//       "name": "room_status",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "ルーム参加者情報",
		//       "name": "slotdetails",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "description": "背景情報",
		//       "name": "background",
		//       "protocolType": "struct backgroundparam_struct"
		//     },
		//     {
		//       "description": "スタートボタンステータス",
		//       "name": "startbuttonstatus",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ヘルプクエストかフラグ（最後の部屋のひとつ手前）",
		//       "name": "ishelpquest",
		//       "protocolType": "bool"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "キャラクター情報",
		//       "name": "players",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<uint, uint, questid_struct, uint, roomslotdetail_struct[], backgroundparam_struct, uint, bool, playerinformation[]> standbyroom_initialize;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_response_game_start_failuer",
		//   "type": "request_receive",
		//   "description": "ゲームスタート失敗通知",
		//   "arguments": [
		//     {
		//       "description": "NG理由ID NGなら00もらえます。 ゲームスタート成功時にはexecute_start_rayid",
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> standbyroom_response_game_start_failuer;

		// protocol specification (json style):
		// {
		//   "id": "pop_message",
		//   "type": "request_receive",
		//   "description": "メッセージ出力通知",
		//   "arguments": [
		//     {
		//       "name": "message_type",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "メッセージに関連するオブジェクトのid",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "メッセージ",
		//       "name": "message",
		//       "protocolType": "string"
		//     }
		//   ]
		// }
		public event Action<uint, uint, string> pop_message;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_questchange",
		//   "type": "request_receive",
		//   "description": "クエスト変更による背景変更",
		//   "arguments": [
		//     {
		//       "description": "新しいクエストID",
		//       "name": "newquestid",
		//       "protocolType": "struct questid_struct"
		//     },
		//     {
		//       "description": "新しい背景モデルID",
		//       "name": "newbackgroundmodelid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "新しいBGMのID",
		//       "name": "newbgmid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<questid_struct, uint, uint> standbyroom_questchange;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_set_startok",
		//   "type": "request_receive",
		//   "description": "スタートボタンOK押下通知",
		//   "arguments": [
		//     {
		//       "description": "0：押されていない、1：押された",
		//       "name": "startbuttonstatus",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> standbyroom_set_startok;

		// protocol specification (json style):
		// {
		//   "id": "update_skill_cooltime",
		//   "type": "request_receive",
		//   "description": "スキルクールタイム更新通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "skills",
		//       "protocolType": "struct skill_cooltime_struct"
		//     }
		//   ]
		// }
		public event Action<skill_cooltime_struct[]> update_skill_cooltime;

		// protocol specification (json style):
		// {
		//   "id": "remove_character",
		//   "type": "request_receive",
		//   "description": "キャラクター表示から削除通知",
		//   "arguments": [
		//     {
		//       "description": "削除する対象のオブジェクトid",
		//       "name": "removeobjectid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> remove_character;

		// protocol specification (json style):
		// {
		//   "id": "response_round_score",
		//   "type": "request_receive",
		//   "description": "クエストのスコア返信",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "score",
		//       "protocolType": "struct round_result_character"
		//     }
		//   ]
		// }
		public event Action<round_result_character[]> response_round_score;

		// protocol specification (json style):
		// {
		//   "id": "recovery_hp_object",
		//   "type": "request_receive",
		//   "description": "回復オブジェクト情報",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "recoveryobjects",
		//       "protocolType": "struct recovery_hp_object_struct"
		//     }
		//   ]
		// }
		public event Action<recovery_hp_object_struct[]> recovery_hp_object;

		// protocol specification (json style):
		// {
		//   "id": "broadcast_vectortargets_notify",
		//   "type": "request_receive",
		//   "description": "ベクトル指定実行スキルの対象座標配信",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "対象座標情報",
		//       "name": "targets",
		//       "protocolType": "struct vectortarget_struct"
		//     }
		//   ]
		// }
		public event Action<vectortarget_struct[]> broadcast_vectortargets_notify;

		// protocol specification (json style):
		// {
		//   "id": "chat_standbyroom_initialize",
		//   "type": "request_receive",
		//   "description": "チャット待合室初期化",
		//   "arguments": [
		//     {
		//       "description": "参加チャネル",
		//       "name": "channelid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ルーム接続したクライアントのオブジェクトID",
		//       "name": "selfobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "背景情報",
		//       "name": "background",
		//       "protocolType": "struct backgroundparam_struct"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "ルーム参加者情報",
		//       "name": "players",
		//       "protocolType": "struct chatroomcharacterinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "monument",
		//       "protocolType": "struct guilditem_trophy_struct"
		//     }
		//   ]
		// }
		public event Action<uint, uint, backgroundparam_struct, chatroomcharacterinformation[], guilditem_trophy_struct[]> chat_standbyroom_initialize;

		// protocol specification (json style):
		// {
		//   "id": "response_respawn",
		//   "type": "request_receive",
		//   "description": "リスポーン",
		//   "arguments": [
		//     {
		//       "description": "リスポーン対象",
		//       "name": "respwawncharacter",
		//       "protocolType": "struct playerinformation"
		//     },
		//     {
		//       "name": "resetposition",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "プラクティショナー向け上限値",
		//       "name": "practitioner",
		//       "protocolType": "struct respawn_practitioner_struct"
		//     }
		//   ]
		// }
		public event Action<playerinformation, uint, respawn_practitioner_struct> response_respawn;

		// protocol specification (json style):
		// {
		//   "id": "pve_stage_initialize",
		//   "type": "request_receive",
		//   "description": "PVEステージ開始",
		//   "arguments": [
		//     {
		//       "description": "自オブジェクトID",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "自所属チームID",
		//       "name": "selfteamid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "クエストデータ",
		//       "name": "questid",
		//       "protocolType": "struct questid_struct"
		//     },
		//     {
		//       "description": "移動先ステージID",
		//       "name": "onstageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "難易度（[0]初級、[1]中級、[2]上級）",
		//       "name": "grade",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "味方チーム情報",
		//       "name": "leftteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "description": "敵チーム情報",
		//       "name": "rightteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "クエスト中の移動可能イベント座標情報",
		//       "name": "eventlocs",
		//       "protocolType": "struct eventlocation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "移動可能ステージIDのロケーションデータ",
		//       "name": "stageid",
		//       "protocolType": "struct stage_information"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "味方NPC(自オブジェクト除く)＋敵NPC",
		//       "name": "npcmasterids",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, questid_struct, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[]> pve_stage_initialize;

		// protocol specification (json style):
		// {
		//   "id": "mockbattle_stage_initialize",
		//   "type": "request_receive",
		//   "description": "練習試合ステージ開始",
		//   "arguments": [
		//     {
		//       "description": "自オブジェクトID",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "自所属チームID",
		//       "name": "selfteamid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "移動先ステージID",
		//       "name": "onstageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "難易度（[0]初級、[1]中級、[2]上級）",
		//       "name": "grade",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "味方チーム情報",
		//       "name": "leftteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "description": "敵チーム情報",
		//       "name": "rightteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "クエスト中の移動可能イベント座標情報",
		//       "name": "eventlocs",
		//       "protocolType": "struct eventlocation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "移動可能ステージIDのロケーションデータ",
		//       "name": "stageid",
		//       "protocolType": "struct stage_information"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "味方NPC(自オブジェクト除く)＋敵NPC",
		//       "name": "npcmasterids",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[]> mockbattle_stage_initialize;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_game_start",
		//   "type": "request_receive",
		//   "description": "アクションゲーム開始通知",
		//   "arguments": [
		//     {
		//       "description": "アクションゲーム開始時間",
		//       "name": "queststart_time",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "アクションゲーム終了時間",
		//       "name": "questend_time",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "スクリプト名",
		//       "name": "eventtscriptname",
		//       "protocolType": "string"
		//     },
		//     {
		//       "description": "開始時間",
		//       "name": "eventstarttime",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "終了時間",
		//       "name": "eventendtime",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<ulong, ulong, string, ulong, ulong> standbyroom_game_start;

		// protocol specification (json style):
		// {
		//   "id": "response_instantparty_exit",
		//   "type": "request_receive",
		//   "description": "チャットルーム退室返信",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> response_instantparty_exit;

		// protocol specification (json style):
		// {
		//   "id": "damage_notify",
		//   "type": "request_receive",
		//   "description": "ダメージ通知",
		//   "arguments": [
		//     {
		//       "description": "攻撃された対象のオブジェクトid",
		//       "name": "damage_object_id",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "最大を100とした割合のダメージ",
		//       "name": "damage",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint> damage_notify;

		// protocol specification (json style):
		// {
		//   "id": "call_game_mercenary_ai",
		//   "type": "request_receive",
		//   "description": "傭兵NPCの挙動再開",
		//   "arguments": [
		//     {
		//       "description": "傭兵",
		//       "name": "mercenaries",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<playerinformation> call_game_mercenary_ai;

		// protocol specification (json style):
		// {
		//   "id": "response_connection_change",
		//   "type": "request_receive",
		//   "description": "challangeに繋ぎ直し",
		//   "arguments": [
		//     {
		//       "description": "繋ぎ直し先ipアドレス",
		//       "name": "ipaddress",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "繋ぎ直し先ポート",
		//       "name": "port",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "データベース上に長さが100文字になるようにパディングして格納されているトークンを返却する",
		//       "name": "token",
		//       "protocolType": "string"
		//     }
		//   ]
		// }
		public event Action<uint, uint, string> response_connection_change;

		// protocol specification (json style):
		// {
		//   "id": "eventrect_status_change",
		//   "type": "request_receive",
		//   "description": "イベントレクト情報変更通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "eventloc",
		//       "protocolType": "struct eventlocation"
		//     }
		//   ]
		// }
		public event Action<eventlocation[]> eventrect_status_change;

		// protocol specification (json style):
		// {
		//   "id": "suggestion_surrender_result",
		//   "type": "request_receive",
		//   "description": "降参提案に対する可否判定通知",
		//   "arguments": [
		//     {
		//       "description": "[-1]-v2.52-未使用",
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> suggestion_surrender_result;

		// protocol specification (json style):
		// {
		//   "id": "call_talk_chat",
		//   "type": "request_receive",
		//   "description": "会話チャット通知",
		//   "arguments": [
		//     {
		//       "description": "発言者のプレイヤーオブジェクトID（マスターデータをサーバー全件解析してから通知）",
		//       "name": "playerobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "name": "message",
		//       "protocolType": "string"
		//     }
		//   ]
		// }
		public event Action<uint, string> call_talk_chat;

		// protocol specification (json style):
		// {
		//   "id": "join_action_game_start",
		//   "type": "request_receive",
		//   "description": "アクションゲーム開始(途中参加)",
		//   "arguments": [
		//     {
		//       "description": "アクションゲーム参加開始時間",
		//       "name": "invitetime",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "アクションゲーム開始時間",
		//       "name": "queststart_time",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "アクションゲーム終了時間",
		//       "name": "questend_time",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "ステージID",
		//       "name": "targetstageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "同ステージプレーヤーリスト",
		//       "name": "equivalence_stage_partymembers",
		//       "protocolType": "struct playerinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "異ステージプレーヤーリスト",
		//       "name": "different_stage_partymembers",
		//       "protocolType": "struct playerinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "npcmember",
		//       "protocolType": "struct npcinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "オブジェクトクラスは未使用なので無視すること",
		//       "name": "objects",
		//       "protocolType": "struct objectinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "クエスト中の移動可能イベント座標情報",
		//       "name": "eventloc",
		//       "protocolType": "struct eventlocation"
		//     }
		//   ]
		// }
		public event Action<ulong, ulong, ulong, uint, playerinformation[], playerinformation[], npcinformation[], objectinformation[], eventlocation[]> join_action_game_start;

		// protocol specification (json style):
		// {
		//   "id": "pvp_round_result",
		//   "type": "request_receive",
		//   "description": "アクションゲーム結果（PVP）",
		//   "arguments": [
		//     {
		//       "description": "終了ラウンド",
		//       "name": "resultround",
		//       "protocolType": "int"
		//     },
		//     {
		//       "description": "-2～3",
		//       "name": "roundendtype",
		//       "protocolType": "int"
		//     },
		//     {
		//       "description": "勝ったteamid(味方識別IDならswap必要)",
		//       "name": "winteamid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "終了ラウンド開始時間",
		//       "name": "roundstart_time",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "[0]:新ラウンク要求、[1]それ以外",
		//       "name": "isnextround",
		//       "protocolType": "bool"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "result",
		//       "protocolType": "struct round_result_character"
		//     }
		//   ]
		// }
		public event Action<int, int, uint, ulong, bool, round_result_character[]> pvp_round_result;

		// protocol specification (json style):
		// {
		//   "id": "pvp_stage_initialize",
		//   "type": "request_receive",
		//   "description": "PVPステージ開始",
		//   "arguments": [
		//     {
		//       "description": "自オブジェクトID",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "自所属チームID",
		//       "name": "selfteamid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "移動先ステージID",
		//       "name": "onstageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "難易度（[0]初級、[1]中級、[2]上級）",
		//       "name": "grade",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "味方チーム情報",
		//       "name": "leftteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "description": "敵チーム情報",
		//       "name": "rightteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "クエスト中の移動可能イベント座標情報",
		//       "name": "eventlocs",
		//       "protocolType": "struct eventlocation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "移動可能ステージIDのロケーションデータ",
		//       "name": "stageid",
		//       "protocolType": "struct stage_information"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "味方NPC(自オブジェクト除く)＋敵NPC",
		//       "name": "npcmasterids",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[]> pvp_stage_initialize;

		// protocol specification (json style):
		// {
		//   "id": "response_temporary_leaving",
		//   "type": "request_receive",
		//   "description": "一時的離脱返信",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> response_temporary_leaving;

		// protocol specification (json style):
		// {
		//   "id": "invite_newmember",
		//   "type": "request_receive",
		//   "description": "新規キャラクター情報（簡易版）※CLは初回, 戦闘への参加時「前方向、HP100%, 画面外に飛ばす」で処理する。",
		//   "arguments": [
		//     {
		//       "description": "招待時間",
		//       "name": "invitetime",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "参加ステージID",
		//       "name": "joinstageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "キャラクター情報",
		//       "name": "newmember",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<ulong, uint, playerinformation> invite_newmember;

		// protocol specification (json style):
		// {
		//   "id": "response_change_battlemap",
		//   "type": "request_receive",
		//   "description": "対戦マップ変更",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> response_change_battlemap;

		// protocol specification (json style):
		// {
		//   "id": "response_return_temporary_leaving",
		//   "type": "request_receive",
		//   "description": "一時的離脱復帰返信",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> response_return_temporary_leaving;

		// protocol specification (json style):
		// {
		//   "id": "update_mockbattleinformation",
		//   "type": "request_receive",
		//   "description": "練習試合情報更新通知",
		//   "arguments": [
		//     {
		//       "description": "練習試合情報",
		//       "name": "information",
		//       "protocolType": "struct mockbattle_information_struct"
		//     }
		//   ]
		// }
		public event Action<mockbattle_information_struct> update_mockbattleinformation;

		// protocol specification (json style):
		// {
		//   "id": "response_update_stackeditem",
		//   "type": "request_receive",
		//   "description": "即時報酬通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "stackitems",
		//       "protocolType": "struct update_stack_item_struct"
		//     }
		//   ]
		// }
		public event Action<update_stack_item_struct[]> response_update_stackeditem;

		// protocol specification (json style):
		// {
		//   "id": "response_npc_param",
		//   "type": "request_receive",
		//   "description": "NPCオブジェクト取得返答",
		//   "arguments": [
		//     {
		//       "description": "要求したステージID",
		//       "name": "stageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "npcmember",
		//       "protocolType": "struct npcinformation"
		//     }
		//   ]
		// }
		public event Action<uint, npcinformation[]> response_npc_param;

		// protocol specification (json style):
		// {
		//   "id": "response_change_npcjoinmode",
		//   "type": "request_receive",
		//   "description": "NPCモード変更返答",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> response_change_npcjoinmode;

		// protocol specification (json style):
		// {
		//   "id": "update_condition_notify",
		//   "type": "request_receive",
		//   "description": "状態更新",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "status",
		//       "protocolType": "struct condition_status_struct"
		//     }
		//   ]
		// }
		public event Action<condition_status_struct[]> update_condition_notify;

		// protocol specification (json style):
		// {
		//   "id": "request_instantparty_invite_recv",
		//   "type": "request_receive",
		//   "description": "チャットルーム招待リクエスト受信",
		//   "arguments": [
		//     {
		//       "name": "frmobjectid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> request_instantparty_invite_recv;

		// protocol specification (json style):
		// {
		//   "id": "questtime_counter",
		//   "type": "request_receive",
		//   "description": "クエスト",
		//   "arguments": [
		//     {
		//       "description": "クエストに関連する判定のタイプ",
		//       "name": "type",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "開始時間",
		//       "name": "start",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "終了時間",
		//       "name": "end",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<uint, ulong, ulong> questtime_counter;

		// protocol specification (json style):
		// {
		//   "id": "pvp_dead_playercharacter",
		//   "type": "request_receive",
		//   "description": "キャラクター死亡通知",
		//   "arguments": [
		//     {
		//       "description": "復活時のパラメータ",
		//       "name": "respwan_param",
		//       "protocolType": "struct respawn_param_struct"
		//     },
		//     {
		//       "description": "ターゲットplayerに取得させるための退場者",
		//       "name": "killingobjectid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<respawn_param_struct, uint> pvp_dead_playercharacter;

		// protocol specification (json style):
		// {
		//   "id": "response_emotion",
		//   "type": "request_receive",
		//   "description": "エモーションパターン通知",
		//   "arguments": [
		//     {
		//       "description": "表情音声付きイメージを反映するユーザーのオブジェクトID",
		//       "name": "objectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "クライアントへはエモーション再生指示",
		//       "name": "emotionid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint, uint> response_emotion;

		// protocol specification (json style):
		// {
		//   "id": "update_surrender_button",
		//   "type": "request_receive",
		//   "description": "降参ボタン有効切り替え通知",
		//   "arguments": [
		//     {
		//       "description": "[0]-v2.52-未使用",
		//       "name": "isactive",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> update_surrender_button;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_hostchange",
		//   "type": "request_receive",
		//   "description": "ホスト変更",
		//   "arguments": [
		//     {
		//       "description": "新しいホストキャラクター",
		//       "name": "newhostobjectid",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> standbyroom_hostchange;

		// protocol specification (json style):
		// {
		//   "id": "dead_npc",
		//   "type": "request_receive",
		//   "description": "NPC退場通知",
		//   "arguments": [
		//     {
		//       "description": "[1], [2] "+
		// 			"死亡時1、　リスポーン時2 "+
		// 			"※ [0]の場合 _dead_npc_struct_ 自体が送られないので、クライアント側が0を認識する事はありません。↓キャラクター討伐による自然消滅処理 "+
		// 			"con.write_dword(                           1); "+
		// 			"con.write_dword(se->calling_objectid); "+
		// 			"con.write_dword(se->target_objectid); "+
		// 			"ここも、0と1を扱うか1と2を扱うか分かれます。 "+
		// 			"th_dead_npc_self()内のイベント作製時に初期値は1~2がセットされています。 ",
		//       "name": "deadtype",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "死亡者プレーヤーオブジェクトID（※パーティ参加者ではない場合、0が送られてくる」）",
		//       "name": "playerobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "死亡したNPCオブジェクトID",
		//       "name": "npcobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "素材ドロップ ※受取りプレーヤー毎にドロップ数を分けて送信 ※素衣装メールの額は協議して",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "privatedrops",
		//       "protocolType": "struct private_drop_struct"
		//     },
		//     {
		//       "description": "全員に同じアイテムドロップ",
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "publicdrops",
		//       "protocolType": "struct public_drop_struct"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, private_drop_struct[], public_drop_struct[]> dead_npc;

		// protocol specification (json style):
		// {
		//   "id": "event_start_notify",
		//   "type": "request_receive",
		//   "description": "フィールド滞在アクション開始リクエスト",
		//   "arguments": [
		//     {
		//       "description": "スクリプト名",
		//       "name": "eventtscriptname",
		//       "protocolType": "string"
		//     },
		//     {
		//       "description": "開始時間",
		//       "name": "eventstarttime",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "終了時間",
		//       "name": "eventendtime",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<string, ulong, ulong> event_start_notify;

		// protocol specification (json style):
		// {
		//   "id": "pvp_standbyround_initialize",
		//   "type": "request_receive",
		//   "description": "PVP対戦モード用待合室初期化",
		//   "arguments": [
		//     {
		//       "description": "難易度",
		//       "name": "grade",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "接続した人のｵﾌﾞｼﾞｪｸﾄID",
		//       "name": "selfobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "左（自チーム）情報",
		//       "name": "leftteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "左（自チーム）スロット情報",
		//       "name": "leftteamslot",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "description": "右（敵チーム）情報",
		//       "name": "rightteam",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "右（敵チーム）スロット情報",
		//       "name": "rightteamslot",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "表示キャラクターリストデータ※入室順であり、チーム、スロット順で並んでいるわけではない",
		//       "name": "members",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<uint, uint, teaminformation, roomslotdetail_struct[], teaminformation, roomslotdetail_struct[], playerinformation[]> pvp_standbyround_initialize;

		// protocol specification (json style):
		// {
		//   "id": "quest_result_success",
		//   "type": "request_receive",
		//   "description": "クエストクリア成功",
		//   "arguments": [
		//     {
		//       "description": "クエスト終了リザルトランク",
		//       "name": "resultrank",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "リザルトデータ",
		//       "name": "questresultdata",
		//       "protocolType": "struct questresultbase_struct"
		//     },
		//     {
		//       "description": "[0]:本体の上乗せなし [1]:クエストで本体の上乗せあり※PVPはかかわる予定がなし。",
		//       "name": "partyquest",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "※PVP予定なし",
		//       "name": "inspiration",
		//       "protocolType": "struct inspiration_skill_struct"
		//     }
		//   ]
		// }
		public event Action<uint, questresultbase_struct, uint, inspiration_skill_struct> quest_result_success;

		// protocol specification (json style):
		// {
		//   "id": "pvp_join_action_game_start",
		//   "type": "request_receive",
		//   "description": "PVPアクションゲーム開始(途中参加)",
		//   "arguments": [
		//     {
		//       "description": "アクションゲーム参加開始時間",
		//       "name": "invitetime",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "アクションゲーム終了時間",
		//       "name": "questend_time",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "ステージID",
		//       "name": "targetstageid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "同ステージプレーヤーリスト",
		//       "name": "equivalence_stage_partymembers",
		//       "protocolType": "struct playerinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "npcmember",
		//       "protocolType": "struct npcinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "オブジェクトクラスは未使用なので無視すること",
		//       "name": "objects",
		//       "protocolType": "struct objectinformation"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "クエスト中の移動可能イベント座標情報",
		//       "name": "eventloc",
		//       "protocolType": "struct eventlocation"
		//     },
		//     {
		//       "description": "未使用",
		//       "name": "respawanpram",
		//       "protocolType": "struct respawn_param_struct"
		//     }
		//   ]
		// }
		public event Action<ulong, ulong, uint, playerinformation[], npcinformation[], objectinformation[], eventlocation[], respawn_param_struct> pvp_join_action_game_start;

		// protocol specification (json style):
		// {
		//   "id": "attack_notify",
		//   "type": "request_receive",
		//   "description": "攻撃発生通知",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "name": "attacks",
		//       "protocolType": "struct attack_param_struct"
		//     }
		//   ]
		// }
		public event Action<attack_param_struct[]> attack_notify;

		// protocol specification (json style):
		// {
		//   "id": "clear_condition",
		//   "type": "request_receive",
		//   "description": "条件解除通知",
		//   "arguments": [
		//     {
		//       "name": "condition",
		//       "protocolType": "struct clear_condition_struct"
		//     }
		//   ]
		// }
		public event Action<clear_condition_struct> clear_condition;

		// protocol specification (json style):
		// {
		//   "id": "response_stone_stamina_recovery",
		//   "type": "request_receive",
		//   "description": "回復石消費スタミナ回復返答",
		//   "arguments": [
		//     {
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> response_stone_stamina_recovery;

		// protocol specification (json style):
		// {
		//   "id": "broadcast_objecttargets_notify",
		//   "type": "request_receive",
		//   "description": "オブジェクト指定実行スキルの対象オブジェクト配信",
		//   "arguments": [
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "対象オブジェクト情報",
		//       "name": "targets",
		//       "protocolType": "struct objecttarget_struct"
		//     }
		//   ]
		// }
		public event Action<objecttarget_struct[]> broadcast_objecttargets_notify;

		// protocol specification (json style):
		// {
		//   "id": "mockbattle_standbyroom_initialize",
		//   "type": "request_receive",
		//   "description": "練習試合待合室初期化",
		//   "arguments": [
		//     {
		//       "description": "ルーム接続したクライアントのオブジェクトID",
		//       "name": "selfobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ルームホスト者のオブジェクトID",
		//       "name": "hostobjectid",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "ルーム状態",
		//       "name": "room_status",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "チーム情報",
		//       "name": "team",
		//       "protocolType": "struct teaminformation"
		//     },
		//     {
		//       "description": "練習試合情報",
		//       "name": "mockbattleinformation",
		//       "protocolType": "struct mockbattle_information_struct"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "ルーム参加者情報",
		//       "name": "slotdetails",
		//       "protocolType": "struct roomslotdetail_struct"
		//     },
		//     {
		//       "description": "背景情報",
		//       "name": "background",
		//       "protocolType": "struct backgroundparam_struct"
		//     },
		//     {
		//       "description": "スタートボタンステータス",
		//       "name": "startbuttonstatus",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "dataType": {
		//         "elementSize": "unlimited",
		//         "type": "array"
		//       },
		//       "description": "キャラクター情報",
		//       "name": "players",
		//       "protocolType": "struct playerinformation"
		//     }
		//   ]
		// }
		public event Action<uint, uint, uint, teaminformation, mockbattle_information_struct, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[]> mockbattle_standbyroom_initialize;

		// protocol specification (json style):
		// {
		//   "id": "standbyroom_game_start_count_down",
		//   "type": "request_receive",
		//   "description": "アクションゲーム開始・カウントダウン開始通知",
		//   "arguments": [
		//     {
		//       "description": "カウントダウン開始時間",
		//       "name": "countdown_start",
		//       "protocolType": "ulong"
		//     },
		//     {
		//       "description": "カウントダウン終了時間",
		//       "name": "countdown_end",
		//       "protocolType": "ulong"
		//     }
		//   ]
		// }
		public event Action<ulong, ulong> standbyroom_game_start_count_down;

		// protocol specification (json style):
		// {
		//   "id": "pvp_failure_starting",
		//   "type": "request_receive",
		//   "description": "マッチリクエスト不成功",
		//   "arguments": [
		//     {
		//       "description": "取得不成功の場合は 1 を返却",
		//       "name": "result",
		//       "protocolType": "uint"
		//     }
		//   ]
		// }
		public event Action<uint> pvp_failure_starting;

		// protocol specification (json style):
		// {
		//   "id": "response_fishing_start",
		//   "type": "request_receive",
		//   "description": "釣り開始結果返答",
		//   "arguments": [
		//     {
		//       "description": "1:成功",
		//       "name": "result",
		//       "protocolType": "uint"
		//     },
		//     {
		//       "description": "釣りゲーム詳細情報",
		//       "name": "fishingdetail",
		//       "protocolType": "struct fishing_detail_struct"
		//     }
		//   ]
		// }
		public event Action<uint, fishing_detail_struct> response_fishing_start;

		/// <summary>
		/// The base is constructed with 210. The map filled below is keyed by a 64-bit message id,
		/// and each handler is built from one decoder per argument. Each decoder must sit in the
		/// same position as the matching generic type argument and the matching parameter of the
		/// Indirect method. Reordering one without the others hands values to the wrong parameter,
		/// or fails when a value is unboxed as the wrong type.
		/// </summary>
		public DispatcherClient() : base(210) {
			// A single-argument message takes a single decoder. The ids in this constructor are
			// opaque keys and must equal the ids the server sends. Editing one silently detaches
			// that event, because nothing else refers to the number.
			HandlerMap.Add(41120455540793985ul, HandlerFactory.Handler<uint>(Indirectexit_player,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			// A lone scalar decoder is wrapped in BoxerTags.Extend to decode an array argument of
			// unlimited length. Per the specification, the array may arrive with any element
			// count, including zero.
			HandlerMap.Add(726302109580684297ul, HandlerFactory.Handler<uint, uint[]>(Indirectupdate_privateflag_notify,

				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x))
				)
			);

			// Struct arguments go through the struct's own Extensions.Unbox together with its
			// BoxerTag. Arrays of structs wrap that call in BoxerTags.Extend in the same way that
			// scalar arrays do.
			HandlerMap.Add(741682882204822957ul, HandlerFactory.Handler<eventlocation[]>(Indirectresponse_eventlocation_param,

				BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x))
				)
			);

			HandlerMap.Add(870302432600627928ul, HandlerFactory.Handler<uint>(Indirectpvp_disconnectcharacter,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(287070700799211648ul, HandlerFactory.Handler<string, string>(Indirectpop_wisper,

				x => BoxerTag<string>.Tag.Unbox(x),
				x => BoxerTag<string>.Tag.Unbox(x))
				);

			HandlerMap.Add(194644811840826872ul, HandlerFactory.Handler<uint, uint>(Indirectresponse_call_questhelp,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			// The specification marks this argument as a constant. It is still decoded as an
			// ordinary uint and passed through unchanged, and no comparison against the constant
			// happens here.
			HandlerMap.Add(753222488468293342ul, HandlerFactory.Handler<uint>(Indirectrequest_disconnection,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(291447534308911915ul, HandlerFactory.Handler<stamina_struct[]>(Indirectresponse_stamina_information,

				BoxerTags.Extend<stamina_struct>(x => stamina_structExtensions.Unbox(BoxerTag<stamina_struct>.Tag, x))
				)
			);

			HandlerMap.Add(688804996795260265ul, HandlerFactory.Handler<uint>(Indirectcall_critical_error,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(482876398026451026ul, HandlerFactory.Handler<uint>(Indirectstandbyroom_statuschange,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(775113343680212271ul, HandlerFactory.Handler<abnormal_status_struct[]>(Indirectadd_abnormal_status_notify,

				BoxerTags.Extend<abnormal_status_struct>(x => abnormal_status_structExtensions.Unbox(BoxerTag<abnormal_status_struct>.Tag, x))
				)
			);

			HandlerMap.Add(703624098129034737ul, HandlerFactory.Handler<ulong>(Indirectresponse_start_action,
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(438972677231381117ul, HandlerFactory.Handler<uint>(Indirectresponse_change_teamside,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(23682080713470397ul, HandlerFactory.Handler<uint, playerinformation[]>(Indirectresponse_party_param,

				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			// This message has ten arguments, decoded in specification order: five uints, two
			// teaminformation values, then three arrays. The last array reuses the scalar uint
			// decoder wrapped in Extend.
			HandlerMap.Add(886512530531964190ul, HandlerFactory.Handler<uint, uint, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[]>(Indirectguildbattle_stage_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
			BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x)),
			BoxerTags.Extend<stage_information>(x => stage_informationExtensions.Unbox(BoxerTag<stage_information>.Tag, x)),
			BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x))
				)
			);

			HandlerMap.Add(949220746694801235ul, HandlerFactory.Handler<uint, uint>(Indirectobject_speek,
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(992559916775331624ul, HandlerFactory.Handler<playerinformation[]>(Indirectupdate_mockbattle_teaminformation,

				BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			// The decoders alternate between scalars, single structs and arrays, in exactly the
			// order of the event's type list. Any edit must keep the three aligned.
			HandlerMap.Add(1067094211153238504ul, HandlerFactory.Handler<uint, uint, teaminformation, uint, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[]>(Indirectpvp_standbyroom_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
				x => backgroundparam_structExtensions.Unbox(BoxerTag<backgroundparam_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			// The specification fixes the first array at three elements. The decoder is still the
			// unlimited Extend form, so its length is not checked at this point.
			HandlerMap.Add(345283492271687223ul, HandlerFactory.Handler<teampoint_struct[], round_result_character[]>(Indirectupdate_team_battlepoint,

				BoxerTags.Extend<teampoint_struct>(x => teampoint_structExtensions.Unbox(BoxerTag<teampoint_struct>.Tag, x)),
			BoxerTags.Extend<round_result_character>(x => round_result_characterExtensions.Unbox(BoxerTag<round_result_character>.Tag, x))
				)
			);

			HandlerMap.Add(561943789149208115ul, HandlerFactory.Handler<string>(Indirectcall_close_connection,
				x => BoxerTag<string>.Tag.Unbox(x))
				);

			HandlerMap.Add(338256325616041764ul, HandlerFactory.Handler<uint>(Indirectquest_result_failure,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(888846695693524560ul, HandlerFactory.Handler<shout_message_struct[]>(Indirectpop_shout,

				BoxerTags.Extend<shout_message_struct>(x => shout_message_structExtensions.Unbox(BoxerTag<shout_message_struct>.Tag, x))
				)
			);

			// The first argument is a float. Its decoder must use BoxerTag<float>, or the value is
			// unboxed as the wrong type.
			HandlerMap.Add(750797260731301305ul, HandlerFactory.Handler<float, uint, uint, uint, roundresult_struct[], result_items_struct, guildbattleresult_struct, guildbattlefameresult_struct>(Indirectresponse_match_result,

				x => BoxerTag<float>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<roundresult_struct>(x => roundresult_structExtensions.Unbox(BoxerTag<roundresult_struct>.Tag, x)),
				x => result_items_structExtensions.Unbox(BoxerTag<result_items_struct>.Tag, x),
				x => guildbattleresult_structExtensions.Unbox(BoxerTag<guildbattleresult_struct>.Tag, x),
				x => guildbattlefameresult_structExtensions.Unbox(BoxerTag<guildbattlefameresult_struct>.Tag, x))
				);

			HandlerMap.Add(891629668467789892ul, HandlerFactory.Handler<move_struct[]>(Indirectmove_notify,

				BoxerTags.Extend<move_struct>(x => move_structExtensions.Unbox(BoxerTag<move_struct>.Tag, x))
				)
			);

			HandlerMap.Add(540203551195666473ul, HandlerFactory.Handler<uint>(Indirectresponse_instantparty_invite,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(832524488057947327ul, HandlerFactory.Handler<chatroomcharacterinformation>(Indirectchat_joinplayer,
				x => chatroomcharacterinformationExtensions.Unbox(BoxerTag<chatroomcharacterinformation>.Tag, x))
				);

			HandlerMap.Add(658281870942214346ul, HandlerFactory.Handler<uint>(Indirectstandbyroom_game_start_count_down_cancel,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(946881127532812838ul, HandlerFactory.Handler<uint, npcinformation[]>(Indirectcall_game_ai,

				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Unbox(BoxerTag<npcinformation>.Tag, x))
				)
			);

			HandlerMap.Add(560350371280909476ul, HandlerFactory.Handler<uint>(Indirectresponse_instantparty_create,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(335657857660951336ul, HandlerFactory.Handler<charge_move_struct[]>(Indirectcharge_move_notify,

				BoxerTags.Extend<charge_move_struct>(x => charge_move_structExtensions.Unbox(BoxerTag<charge_move_struct>.Tag, x))
				)
			);

			HandlerMap.Add(155221258065673568ul, HandlerFactory.Handler<uint>(Indirectrefusal_instantparty_invite,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(767389254002598124ul, HandlerFactory.Handler<uint, uint, uint>(Indirectupdate_quest_counter,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(380809803173623989ul, HandlerFactory.Handler<string>(Indirectcall_server_message,
				x => BoxerTag<string>.Tag.Unbox(x))
				);

			HandlerMap.Add(489511137879396023ul, HandlerFactory.Handler<uint>(Indirectkicked_player,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(546447181192822793ul, HandlerFactory.Handler<uint, uint, uint, uint, vector2_xz_direction>(Indirectpopbullet_notify,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => vector2_xz_directionExtensions.Unbox(BoxerTag<vector2_xz_direction>.Tag, x))
				);

			// This message carries a time_range_struct between the start button status and the
			// player array. The other standby-room initializers have no such argument, so their
			// decoder lists cannot be copied here unchanged.
			HandlerMap.Add(1065280530629210837ul, HandlerFactory.Handler<uint, uint, questid_struct, uint, roomslotdetail_struct[], backgroundparam_struct, uint, time_range_struct, playerinformation[]>(Indirectsharequest_standbyroom_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => questid_structExtensions.Unbox(BoxerTag<questid_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
				x => backgroundparam_structExtensions.Unbox(BoxerTag<backgroundparam_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => time_range_structExtensions.Unbox(BoxerTag<time_range_struct>.Tag, x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			// A teaminformation value comes after the questid here. In the shared-quest and normal
			// standby-room messages that position holds room_status, so the order differs between
			// these variants.
			HandlerMap.Add(309322870875890282ul, HandlerFactory.Handler<uint, uint, questid_struct, teaminformation, uint, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[]>(Indirectpve_standbyroom_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => questid_structExtensions.Unbox(BoxerTag<questid_struct>.Tag, x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
				x => backgroundparam_structExtensions.Unbox(BoxerTag<backgroundparam_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			HandlerMap.Add(424518021711366915ul, HandlerFactory.Handler<uint, playerinformation[], npcinformation[], objectinformation[], eventlocation[]>(Indirectresponse_stage_param,

				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x)),
			BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Unbox(BoxerTag<npcinformation>.Tag, x)),
			BoxerTags.Extend<objectinformation>(x => objectinformationExtensions.Unbox(BoxerTag<objectinformation>.Tag, x)),
			BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x))
				)
			);

			HandlerMap.Add(1144645878818002388ul, HandlerFactory.Handler<roomslotdetail_struct[]>(Indirectstandbyroom_slotdetailchange_notify,

				BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x))
				)
			);

			// Two team and slot-array pairs (left, then right) come before the member array. The
			// specification says the members arrive in entry order, not in team or slot order.
			HandlerMap.Add(766117643951359691ul, HandlerFactory.Handler<uint, uint, uint, uint, teaminformation, roomslotdetail_struct[], teaminformation, roomslotdetail_struct[], playerinformation[]>(Indirectguildbattle_standbyround_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			HandlerMap.Add(143774020550343907ul, HandlerFactory.Handler<chatroomcharacterinformation[]>(Indirectresponse_join_chatroom_guildmember,

				BoxerTags.Extend<chatroomcharacterinformation>(x => chatroomcharacterinformationExtensions.Unbox(BoxerTag<chatroomcharacterinformation>.Tag, x))
				)
			);

			HandlerMap.Add(118619477443379456ul, HandlerFactory.Handler<uint, vector2_xz>(Indirecthoming_notify,
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => vector2_xzExtensions.Unbox(BoxerTag<vector2_xz>.Tag, x))
				);

			HandlerMap.Add(230226220851098322ul, HandlerFactory.Handler<uint, objectinformation[]>(Indirectresponse_object_param,

				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<objectinformation>(x => objectinformationExtensions.Unbox(BoxerTag<objectinformation>.Tag, x))
				)
			);

			HandlerMap.Add(384901270719273829ul, HandlerFactory.Handler<update_battlepoint_struct[]>(Indirectupdate_battlepoint,

				BoxerTags.Extend<update_battlepoint_struct>(x => update_battlepoint_structExtensions.Unbox(BoxerTag<update_battlepoint_struct>.Tag, x))
				)
			);

			HandlerMap.Add(754531499671323539ul, HandlerFactory.Handler<playerinformation>(Indirectjoin_newplayer,
				x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				);

			// The five decoders are uint, uint, struct, ulong, ulong. The two ulong values are
			// time limits and must stay 64-bit to match the event type.
			HandlerMap.Add(1039328850545463166ul, HandlerFactory.Handler<uint, uint, respawn_param_struct, ulong, ulong>(Indirectdead_playercharacter,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => respawn_param_structExtensions.Unbox(BoxerTag<respawn_param_struct>.Tag, x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(901258963480153745ul, HandlerFactory.Handler<uint>(Indirectauth_result,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(1010101325651695147ul, HandlerFactory.Handler<ulong, ulong>(Indirectstandbyroom_round_start,

				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(665192645630212195ul, HandlerFactory.Handler<ulong, ulong>(Indirectpong_down,

				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(834145024683990834ul, HandlerFactory.Handler<uint, uint, uint, vector2_xz_direction, uint, battle_condition_struct[]>(Indirectaction_notify,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => vector2_xz_directionExtensions.Unbox(BoxerTag<vector2_xz_direction>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<battle_condition_struct>(x => battle_condition_structExtensions.Unbox(BoxerTag<battle_condition_struct>.Tag, x))
				)
			);

			// The two version fields are ulong and the server id is uint. Swapping their decoders
			// changes how many bytes each unbox expects.
			HandlerMap.Add(1055027294839051409ul, HandlerFactory.Handler<ulong, ulong, uint>(Indirectrequest_auth_param,

				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			// The fifth argument is signed int, the only signed value in this message, so its
			// decoder uses BoxerTag<int>.
			HandlerMap.Add(27287774233801149ul, HandlerFactory.Handler<uint, uint, uint, uint, int, battle_condition_struct[]>(Indirectadd_potion_condition,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<int>.Tag.Unbox(x),
			BoxerTags.Extend<battle_condition_struct>(x => battle_condition_structExtensions.Unbox(BoxerTag<battle_condition_struct>.Tag, x))
				)
			);

			HandlerMap.Add(1058400793664816120ul, HandlerFactory.Handler<uint, ulong, ulong, ulong, ulong>(Indirectquestvaluetime_counter,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(108227650646701314ul, HandlerFactory.Handler<uint>(Indirectexit_instantparty,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(1107984792265999325ul, HandlerFactory.Handler<condition_damage_struct[]>(Indirectcondition_damage,

				BoxerTags.Extend<condition_damage_struct>(x => condition_damage_structExtensions.Unbox(BoxerTag<condition_damage_struct>.Tag, x))
				)
			);

			HandlerMap.Add(332023863603061604ul, HandlerFactory.Handler<uint, uint>(Indirectnotify_avatar_visibleflag_change,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(616005393014155768ul, HandlerFactory.Handler<uint, uint, teaminformation, uint, guildbattle_user_information_struct, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[]>(Indirectguildbattle_standbyroom_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => guildbattle_user_information_structExtensions.Unbox(BoxerTag<guildbattle_user_information_struct>.Tag, x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
				x => backgroundparam_structExtensions.Unbox(BoxerTag<backgroundparam_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			HandlerMap.Add(444616853111921115ul, HandlerFactory.Handler<uint, uint, uint>(Indirectquest_point_view,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(137370951881274572ul, HandlerFactory.Handler<response_regenerate_parts_struct[]>(Indirectresponse_regenerate_parts,

				BoxerTags.Extend<response_regenerate_parts_struct>(x => response_regenerate_parts_structExtensions.Unbox(BoxerTag<response_regenerate_parts_struct>.Tag, x))
				)
			);

			HandlerMap.Add(1022898226049871111ul, HandlerFactory.Handler<uint, uint, uint, uint>(Indirectvanishbullet_notify,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(166871715779864015ul, HandlerFactory.Handler<npcinformation[]>(Indirectpop_npc,

				BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Unbox(BoxerTag<npcinformation>.Tag, x))
				)
			);

			HandlerMap.Add(1021104940442807130ul, HandlerFactory.Handler<uint, uint, questid_struct, uint, eventlocation[], stage_information[], uint[]>(Indirectquest_stage_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => questid_structExtensions.Unbox(BoxerTag<questid_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x)),
			BoxerTags.Extend<stage_information>(x => stage_informationExtensions.Unbox(BoxerTag<stage_information>.Tag, x)),
			BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x))
				)
			);

			HandlerMap.Add(926890093859091336ul, HandlerFactory.Handler<ulong, ulong>(Indirectping_down,

				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(1090405247065908771ul, HandlerFactory.Handler<uint, uint, vector2_xz_direction, string, ulong, ulong>(Indirectstage_move,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => vector2_xz_directionExtensions.Unbox(BoxerTag<vector2_xz_direction>.Tag, x),
				x => BoxerTag<string>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			// Two independent uint arrays are decoded one after the other. Nothing here checks
			// that their lengths match.
			HandlerMap.Add(613906305629271874ul, HandlerFactory.Handler<uint, uint[], uint[]>(Indirectstatus_add_value_notify,

				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x)),
			BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x))
				)
			);

			HandlerMap.Add(642548639653269682ul, HandlerFactory.Handler<hateaddvalue_struct[]>(Indirectadd_hate,

				BoxerTags.Extend<hateaddvalue_struct>(x => hateaddvalue_structExtensions.Unbox(BoxerTag<hateaddvalue_struct>.Tag, x))
				)
			);

			HandlerMap.Add(658338665990793647ul, HandlerFactory.Handler<uint, uint[]>(Indirectsuggestion_surrender_notify,

				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x))
				)
			);

			HandlerMap.Add(1117054253378111016ul, HandlerFactory.Handler<uint, questresultbase_struct>(Indirectquest_result_escape,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => questresultbase_structExtensions.Unbox(BoxerTag<questresultbase_struct>.Tag, x))
				);

			HandlerMap.Add(1057193971862987802ul, HandlerFactory.Handler<uint, string>(Indirectadministration_message,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<string>.Tag.Unbox(x))
				);

			HandlerMap.Add(517506336727777669ul, HandlerFactory.Handler<uint, chatroomcharacterinformation[]>(Indirectupdate_instantparty_member,

				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<chatroomcharacterinformation>(x => chatroomcharacterinformationExtensions.Unbox(BoxerTag<chatroomcharacterinformation>.Tag, x))
				)
			);

			HandlerMap.Add(807858049024929100ul, HandlerFactory.Handler<uint>(Indirectcall_drop_result,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(685805148005370427ul, HandlerFactory.Handler<uint, uint, playerinformation, guildbattle_user_information_struct>(Indirectresponse_character_select,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x),
				x => guildbattle_user_information_structExtensions.Unbox(BoxerTag<guildbattle_user_information_struct>.Tag, x))
				);

			// The bool flag sits just before the player array. It uses BoxerTag<bool>, which is
			// unique among the standby-room variants.
			HandlerMap.Add(587071117188206924ul, HandlerFactory.Handler<uint, uint, questid_struct, uint, roomslotdetail_struct[], backgroundparam_struct, uint, bool, playerinformation[]>(Indirectstandbyroom_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => questid_structExtensions.Unbox(BoxerTag<questid_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
				x => backgroundparam_structExtensions.Unbox(BoxerTag<backgroundparam_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<bool>.Tag.Unbox(x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			HandlerMap.Add(1108285637307507619ul, HandlerFactory.Handler<uint>(Indirectstandbyroom_response_game_start_failuer,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(59145370022845418ul, HandlerFactory.Handler<uint, uint, string>(Indirectpop_message,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<string>.Tag.Unbox(x))
				);

			HandlerMap.Add(439830543641480849ul, HandlerFactory.Handler<questid_struct, uint, uint>(Indirectstandbyroom_questchange,

				x => questid_structExtensions.Unbox(BoxerTag<questid_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(665951166131840205ul, HandlerFactory.Handler<uint>(Indirectstandbyroom_set_startok,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(623341166204396093ul, HandlerFactory.Handler<skill_cooltime_struct[]>(Indirectupdate_skill_cooltime,

				BoxerTags.Extend<skill_cooltime_struct>(x => skill_cooltime_structExtensions.Unbox(BoxerTag<skill_cooltime_struct>.Tag, x))
				)
			);

			HandlerMap.Add(850535321882680346ul, HandlerFactory.Handler<uint>(Indirectremove_character,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(357247882793480397ul, HandlerFactory.Handler<round_result_character[]>(Indirectresponse_round_score,

				BoxerTags.Extend<round_result_character>(x => round_result_characterExtensions.Unbox(BoxerTag<round_result_character>.Tag, x))
				)
			);

			HandlerMap.Add(420279348477904627ul, HandlerFactory.Handler<recovery_hp_object_struct[]>(Indirectrecovery_hp_object,

				BoxerTags.Extend<recovery_hp_object_struct>(x => recovery_hp_object_structExtensions.Unbox(BoxerTag<recovery_hp_object_struct>.Tag, x))
				)
			);

			HandlerMap.Add(718810941553365120ul, HandlerFactory.Handler<vectortarget_struct[]>(Indirectbroadcast_vectortargets_notify,

				BoxerTags.Extend<vectortarget_struct>(x => vectortarget_structExtensions.Unbox(BoxerTag<vectortarget_struct>.Tag, x))
				)
			);

			HandlerMap.Add(987358342654368281ul, HandlerFactory.Handler<uint, uint, backgroundparam_struct, chatroomcharacterinformation[], guilditem_trophy_struct[]>(Indirectchat_standbyroom_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => backgroundparam_structExtensions.Unbox(BoxerTag<backgroundparam_struct>.Tag, x),
			BoxerTags.Extend<chatroomcharacterinformation>(x => chatroomcharacterinformationExtensions.Unbox(BoxerTag<chatroomcharacterinformation>.Tag, x)),
			BoxerTags.Extend<guilditem_trophy_struct>(x => guilditem_trophy_structExtensions.Unbox(BoxerTag<guilditem_trophy_struct>.Tag, x))
				)
			);

			HandlerMap.Add(886032063902962770ul, HandlerFactory.Handler<playerinformation, uint, respawn_practitioner_struct>(Indirectresponse_respawn,

				x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => respawn_practitioner_structExtensions.Unbox(BoxerTag<respawn_practitioner_struct>.Tag, x))
				);

			// The questid decoder is in the second position here, while the specification block
			// lists selfteamid second. The Indirect method and the event follow this decoder
			// order.
			HandlerMap.Add(792247114448102698ul, HandlerFactory.Handler<uint, questid_struct, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[]>(Indirectpve_stage_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => questid_structExtensions.Unbox(BoxerTag<questid_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
			BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x)),
			BoxerTags.Extend<stage_information>(x => stage_informationExtensions.Unbox(BoxerTag<stage_information>.Tag, x)),
			BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x))
				)
			);

			HandlerMap.Add(563388879935269488ul, HandlerFactory.Handler<uint, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[]>(Indirectmockbattle_stage_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
			BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x)),
			BoxerTags.Extend<stage_information>(x => stage_informationExtensions.Unbox(BoxerTag<stage_information>.Tag, x)),
			BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x))
				)
			);

			HandlerMap.Add(691965503780230824ul, HandlerFactory.Handler<ulong, ulong, string, ulong, ulong>(Indirectstandbyroom_game_start,

				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<string>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(593158530935457418ul, HandlerFactory.Handler<uint>(Indirectresponse_instantparty_exit,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(225476756046948608ul, HandlerFactory.Handler<uint, uint>(Indirectdamage_notify,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(951344388872772757ul, HandlerFactory.Handler<playerinformation>(Indirectcall_game_mercenary_ai,
				x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				);

			HandlerMap.Add(565540597732512857ul, HandlerFactory.Handler<uint, uint, string>(Indirectresponse_connection_change,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<string>.Tag.Unbox(x))
				);

			HandlerMap.Add(1108788788407822586ul, HandlerFactory.Handler<eventlocation[]>(Indirecteventrect_status_change,

				BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x))
				)
			);

			HandlerMap.Add(921671465720980115ul, HandlerFactory.Handler<uint>(Indirectsuggestion_surrender_result,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(275815572642293403ul, HandlerFactory.Handler<uint, string>(Indirectcall_talk_chat,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<string>.Tag.Unbox(x))
				);

			// Two playerinformation arrays in a row are told apart only by position: same-stage
			// members first, then other-stage members.
			HandlerMap.Add(783688836926225678ul, HandlerFactory.Handler<ulong, ulong, ulong, uint, playerinformation[], playerinformation[], npcinformation[], objectinformation[], eventlocation[]>(Indirectjoin_action_game_start,

				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x)),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x)),
			BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Unbox(BoxerTag<npcinformation>.Tag, x)),
			BoxerTags.Extend<objectinformation>(x => objectinformationExtensions.Unbox(BoxerTag<objectinformation>.Tag, x)),
			BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x))
				)
			);

			// The first two arguments are signed int and decoded with BoxerTag<int>. The
			// specification gives the round end type a range of -2 to 3.
			HandlerMap.Add(245996869737710981ul, HandlerFactory.Handler<int, int, uint, ulong, bool, round_result_character[]>(Indirectpvp_round_result,

				x => BoxerTag<int>.Tag.Unbox(x),
				x => BoxerTag<int>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<bool>.Tag.Unbox(x),
			BoxerTags.Extend<round_result_character>(x => round_result_characterExtensions.Unbox(BoxerTag<round_result_character>.Tag, x))
				)
			);

			HandlerMap.Add(399498780526716250ul, HandlerFactory.Handler<uint, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[]>(Indirectpvp_stage_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
			BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x)),
			BoxerTags.Extend<stage_information>(x => stage_informationExtensions.Unbox(BoxerTag<stage_information>.Tag, x)),
			BoxerTags.Extend<uint>(x => BoxerTag<uint>.Tag.Unbox(x))
				)
			);

			HandlerMap.Add(540882065411800065ul, HandlerFactory.Handler<uint>(Indirectresponse_temporary_leaving,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(1086201542674866279ul, HandlerFactory.Handler<ulong, uint, playerinformation>(Indirectinvite_newmember,

				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				);

			HandlerMap.Add(1121556694402728603ul, HandlerFactory.Handler<uint>(Indirectresponse_change_battlemap,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(159359050997512826ul, HandlerFactory.Handler<uint>(Indirectresponse_return_temporary_leaving,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(1130960126796571658ul, HandlerFactory.Handler<mockbattle_information_struct>(Indirectupdate_mockbattleinformation,

				x => mockbattle_information_structExtensions.Unbox(BoxerTag<mockbattle_information_struct>.Tag, x))
				);

			HandlerMap.Add(98319100651682693ul, HandlerFactory.Handler<update_stack_item_struct[]>(Indirectresponse_update_stackeditem,

				BoxerTags.Extend<update_stack_item_struct>(x => update_stack_item_structExtensions.Unbox(BoxerTag<update_stack_item_struct>.Tag, x))
				)
			);

			HandlerMap.Add(322536844940954337ul, HandlerFactory.Handler<uint, npcinformation[]>(Indirectresponse_npc_param,

				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Unbox(BoxerTag<npcinformation>.Tag, x))
				)
			);

			HandlerMap.Add(708233610769554079ul, HandlerFactory.Handler<uint>(Indirectresponse_change_npcjoinmode,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(521789851569082404ul, HandlerFactory.Handler<condition_status_struct[]>(Indirectupdate_condition_notify,

				BoxerTags.Extend<condition_status_struct>(x => condition_status_structExtensions.Unbox(BoxerTag<condition_status_struct>.Tag, x))
				)
			);

			HandlerMap.Add(743581826353272370ul, HandlerFactory.Handler<uint>(Indirectrequest_instantparty_invite_recv,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(1030378459206987086ul, HandlerFactory.Handler<uint, ulong, ulong>(Indirectquesttime_counter,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(285969420273548320ul, HandlerFactory.Handler<respawn_param_struct, uint>(Indirectpvp_dead_playercharacter,

				x => respawn_param_structExtensions.Unbox(BoxerTag<respawn_param_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(797392169731319665ul, HandlerFactory.Handler<uint, uint>(Indirectresponse_emotion,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(809400160036961058ul, HandlerFactory.Handler<uint>(Indirectupdate_surrender_button,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(212077201245621770ul, HandlerFactory.Handler<uint>(Indirectstandbyroom_hostchange,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(530594377539320658ul, HandlerFactory.Handler<uint, uint, uint, private_drop_struct[], public_drop_struct[]>(Indirectdead_npc,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<private_drop_struct>(x => private_drop_structExtensions.Unbox(BoxerTag<private_drop_struct>.Tag, x)),
			BoxerTags.Extend<public_drop_struct>(x => public_drop_structExtensions.Unbox(BoxerTag<public_drop_struct>.Tag, x))
				)
			);

			HandlerMap.Add(637881860577924378ul, HandlerFactory.Handler<string, ulong, ulong>(Indirectevent_start_notify,

				x => BoxerTag<string>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(101738431162971705ul, HandlerFactory.Handler<uint, uint, teaminformation, roomslotdetail_struct[], teaminformation, roomslotdetail_struct[], playerinformation[]>(Indirectpvp_standbyround_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			HandlerMap.Add(380529650158421534ul, HandlerFactory.Handler<uint, questresultbase_struct, uint, inspiration_skill_struct>(Indirectquest_result_success,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => questresultbase_structExtensions.Unbox(BoxerTag<questresultbase_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => inspiration_skill_structExtensions.Unbox(BoxerTag<inspiration_skill_struct>.Tag, x))
				);

			// The respawn struct is the last argument and follows four arrays. Its decoder is a
			// plain struct unbox, not an Extend.
			HandlerMap.Add(721162593137804219ul, HandlerFactory.Handler<ulong, ulong, uint, playerinformation[], npcinformation[], objectinformation[], eventlocation[], respawn_param_struct>(Indirectpvp_join_action_game_start,

				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x)),
			BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Unbox(BoxerTag<npcinformation>.Tag, x)),
			BoxerTags.Extend<objectinformation>(x => objectinformationExtensions.Unbox(BoxerTag<objectinformation>.Tag, x)),
			BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Unbox(BoxerTag<eventlocation>.Tag, x)),
				x => respawn_param_structExtensions.Unbox(BoxerTag<respawn_param_struct>.Tag, x))
				);

			HandlerMap.Add(440213265120551340ul, HandlerFactory.Handler<attack_param_struct[]>(Indirectattack_notify,

				BoxerTags.Extend<attack_param_struct>(x => attack_param_structExtensions.Unbox(BoxerTag<attack_param_struct>.Tag, x))
				)
			);

			HandlerMap.Add(1112096982423469130ul, HandlerFactory.Handler<clear_condition_struct>(Indirectclear_condition,
				x => clear_condition_structExtensions.Unbox(BoxerTag<clear_condition_struct>.Tag, x))
				);

			HandlerMap.Add(971084352542742618ul, HandlerFactory.Handler<uint>(Indirectresponse_stone_stamina_recovery,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(314929643066777317ul, HandlerFactory.Handler<objecttarget_struct[]>(Indirectbroadcast_objecttargets_notify,

				BoxerTags.Extend<objecttarget_struct>(x => objecttarget_structExtensions.Unbox(BoxerTag<objecttarget_struct>.Tag, x))
				)
			);

			HandlerMap.Add(480025129246626026ul, HandlerFactory.Handler<uint, uint, uint, teaminformation, mockbattle_information_struct, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[]>(Indirectmockbattle_standbyroom_initialize,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => BoxerTag<uint>.Tag.Unbox(x),
				x => teaminformationExtensions.Unbox(BoxerTag<teaminformation>.Tag, x),
				x => mockbattle_information_structExtensions.Unbox(BoxerTag<mockbattle_information_struct>.Tag, x),
			BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Unbox(BoxerTag<roomslotdetail_struct>.Tag, x)),
				x => backgroundparam_structExtensions.Unbox(BoxerTag<backgroundparam_struct>.Tag, x),
				x => BoxerTag<uint>.Tag.Unbox(x),
			BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Unbox(BoxerTag<playerinformation>.Tag, x))
				)
			);

			HandlerMap.Add(728481875603221825ul, HandlerFactory.Handler<ulong, ulong>(Indirectstandbyroom_game_start_count_down,

				x => BoxerTag<ulong>.Tag.Unbox(x),
				x => BoxerTag<ulong>.Tag.Unbox(x))
				);

			HandlerMap.Add(110632777582671874ul, HandlerFactory.Handler<uint>(Indirectpvp_failure_starting,
				x => BoxerTag<uint>.Tag.Unbox(x))
				);

			HandlerMap.Add(545945520555819420ul, HandlerFactory.Handler<uint, fishing_detail_struct>(Indirectresponse_fishing_start,

				x => BoxerTag<uint>.Tag.Unbox(x),
				x => fishing_detail_structExtensions.Unbox(BoxerTag<fishing_detail_struct>.Tag, x))
				);
		}
		/// <summary>
		/// Each Indirect method is the target registered in the constructor. It raises the event
		/// only when at least one subscriber is attached, so an unsubscribed message is decoded and
		/// then dropped without error.
		/// </summary>
		private void Indirectexit_player(uint objectid)
		{
			if (exit_player != null)
			{
				exit_player(objectid);
			}
		}
		/// <summary>
		/// The array is passed to subscribers as decoded, and it may be empty.
		/// </summary>
		private void Indirectupdate_privateflag_notify(uint objectid , uint[] privateflag)
		{
			if (update_privateflag_notify != null)
			{
				update_privateflag_notify(objectid , privateflag);
			}
		}
		private void Indirectresponse_eventlocation_param(eventlocation[] eventloc)
		{
			if (response_eventlocation_param != null)
			{
				response_eventlocation_param(eventloc);
			}
		}
		private void Indirectpvp_disconnectcharacter(uint disconnectobjectid)
		{
			if (pvp_disconnectcharacter != null)
			{
				pvp_disconnectcharacter(disconnectobjectid);
			}
		}
		private void Indirectpop_wisper(string fromname , string message)
		{
			if (pop_wisper != null)
			{
				pop_wisper(fromname , message);
			}
		}
		private void Indirectresponse_call_questhelp(uint result , uint lastcount)
		{
			if (response_call_questhelp != null)
			{
				response_call_questhelp(result , lastcount);
			}
		}
		private void Indirectrequest_disconnection(uint mdoe)
		{
			if (request_disconnection != null)
			{
				request_disconnection(mdoe);
			}
		}
		private void Indirectresponse_stamina_information(stamina_struct[] stamina)
		{
			if (response_stamina_information != null)
			{
				response_stamina_information(stamina);
			}
		}
		private void Indirectcall_critical_error(uint error_code)
		{
			if (call_critical_error != null)
			{
				call_critical_error(error_code);
			}
		}
		private void Indirectstandbyroom_statuschange(uint nextroom_status)
		{
			if (standbyroom_statuschange != null)
			{
				standbyroom_statuschange(nextroom_status);
			}
		}
		private void Indirectadd_abnormal_status_notify(abnormal_status_struct[] status)
		{
			if (add_abnormal_status_notify != null)
			{
				add_abnormal_status_notify(status);
			}
		}
		private void Indirectresponse_start_action(ulong starttime)
		{
			if (response_start_action != null)
			{
				response_start_action(starttime);
			}
		}
		private void Indirectresponse_change_teamside(uint result)
		{
			if (response_change_teamside != null)
			{
				response_change_teamside(result);
			}
		}
		private void Indirectresponse_party_param(uint master , playerinformation[] partymembers)
		{
			if (response_party_param != null)
			{
				response_party_param(master , partymembers);
			}
		}
		/// <summary>
		/// The parameter order must match the decoder order at registration. The arguments are
		/// forwarded positionally.
		/// </summary>
		private void Indirectguildbattle_stage_initialize(uint objectid , uint selfteamid , uint onstageid , uint grade , uint guildbattlerank , teaminformation leftteam , teaminformation rightteam , eventlocation[] eventlocs , stage_information[] stageid , uint[] npcmasterids)
		{
			if (guildbattle_stage_initialize != null)
			{
				guildbattle_stage_initialize(objectid , selfteamid , onstageid , grade , guildbattlerank , leftteam , rightteam , eventlocs , stageid , npcmasterids);
			}
		}
		private void Indirectobject_speek(uint objectid , uint textid)
		{
			if (object_speek != null)
			{
				object_speek(objectid , textid);
			}
		}
		private void Indirectupdate_mockbattle_teaminformation(playerinformation[] players)
		{
			if (update_mockbattle_teaminformation != null)
			{
				update_mockbattle_teaminformation(players);
			}
		}
		private void Indirectpvp_standbyroom_initialize(uint selfobjectid , uint hostobjectid , teaminformation team , uint room_status , roomslotdetail_struct[] slotdetails , backgroundparam_struct background , uint startbuttonstatus , playerinformation[] players)
		{
			if (pvp_standbyroom_initialize != null)
			{
				pvp_standbyroom_initialize(selfobjectid , hostobjectid , team , room_status , slotdetails , background , startbuttonstatus , players);
			}
		}
		private void Indirectupdate_team_battlepoint(teampoint_struct[] points , round_result_character[] playerpoint)
		{
			if (update_team_battlepoint != null)
			{
				update_team_battlepoint(points , playerpoint);
			}
		}
		private void Indirectcall_close_connection(string message)
		{
			if (call_close_connection != null)
			{
				call_close_connection(message);
			}
		}
		private void Indirectquest_result_failure(uint dummy)
		{
			if (quest_result_failure != null)
			{
				quest_result_failure(dummy);
			}
		}
		private void Indirectpop_shout(shout_message_struct[] messages)
		{
			if (pop_shout != null)
			{
				pop_shout(messages);
			}
		}
		private void Indirectresponse_match_result(float handicap , uint matchbonus , uint before_pvp_point , uint after_before_pvp_point , roundresult_struct[] result , result_items_struct resultitem , guildbattleresult_struct guildbattlescore , guildbattlefameresult_struct guildbattlefame)
		{
			if (response_match_result != null)
			{
				response_match_result(handicap , matchbonus , before_pvp_point , after_before_pvp_point , result , resultitem , guildbattlescore , guildbattlefame);
			}
		}
		private void Indirectmove_notify(move_struct[] movedata)
		{
			if (move_notify != null)
			{
				move_notify(movedata);
			}
		}
		private void Indirectresponse_instantparty_invite(uint result)
		{
			if (response_instantparty_invite != null)
			{
				response_instantparty_invite(result);
			}
		}
		private void Indirectchat_joinplayer(chatroomcharacterinformation newplayer)
		{
			if (chat_joinplayer != null)
			{
				chat_joinplayer(newplayer);
			}
		}
		private void Indirectstandbyroom_game_start_count_down_cancel(uint dummy)
		{
			if (standbyroom_game_start_count_down_cancel != null)
			{
				standbyroom_game_start_count_down_cancel(dummy);
			}
		}
		private void Indirectcall_game_ai(uint stageid , npcinformation[] npcmember)
		{
			if (call_game_ai != null)
			{
				call_game_ai(stageid , npcmember);
			}
		}
		private void Indirectresponse_instantparty_create(uint result)
		{
			if (response_instantparty_create != null)
			{
				response_instantparty_create(result);
			}
		}
		private void Indirectcharge_move_notify(charge_move_struct[] movedata)
		{
			if (charge_move_notify != null)
			{
				charge_move_notify(movedata);
			}
		}
		private void Indirectrefusal_instantparty_invite(uint dummy)
		{
			if (refusal_instantparty_invite != null)
			{
				refusal_instantparty_invite(dummy);
			}
		}
		private void Indirectupdate_quest_counter(uint type , uint nowcount , uint maxcount)
		{
			if (update_quest_counter != null)
			{
				update_quest_counter(type , nowcount , maxcount);
			}
		}
		private void Indirectcall_server_message(string message)
		{
			if (call_server_message != null)
			{
				call_server_message(message);
			}
		}
		private void Indirectkicked_player(uint objectid)
		{
			if (kicked_player != null)
			{
				kicked_player(objectid);
			}
		}
		private void Indirectpopbullet_notify(uint objectid , uint bulletobjid , uint skillid , uint actionid , vector2_xz_direction position)
		{
			if (popbullet_notify != null)
			{
				popbullet_notify(objectid , bulletobjid , skillid , actionid , position);
			}
		}
		private void Indirectsharequest_standbyroom_initialize(uint selfobjectid , uint hostobjectid , questid_struct questid , uint room_status , roomslotdetail_struct[] slotdetails , backgroundparam_struct background , uint startbuttonstatus , time_range_struct share_limit_time , playerinformation[] players)
		{
			if (sharequest_standbyroom_initialize != null)
			{
				sharequest_standbyroom_initialize(selfobjectid , hostobjectid , questid , room_status , slotdetails , background , startbuttonstatus , share_limit_time , players);
			}
		}
		private void Indirectpve_standbyroom_initialize(uint selfobjectid , uint hostobjectid , questid_struct questid , teaminformation team , uint room_status , roomslotdetail_struct[] slotdetails , backgroundparam_struct background , uint startbuttonstatus , playerinformation[] players)
		{
			if (pve_standbyroom_initialize != null)
			{
				pve_standbyroom_initialize(selfobjectid , hostobjectid , questid , team , room_status , slotdetails , background , startbuttonstatus , players);
			}
		}
		private void Indirectresponse_stage_param(uint requeststageid , playerinformation[] partymembers , npcinformation[] npcmember , objectinformation[] objects , eventlocation[] eventloc)
		{
			if (response_stage_param != null)
			{
				response_stage_param(requeststageid , partymembers , npcmember , objects , eventloc);
			}
		}
		private void Indirectstandbyroom_slotdetailchange_notify(roomslotdetail_struct[] slotdetails)
		{
			if (standbyroom_slotdetailchange_notify != null)
			{
				standbyroom_slotdetailchange_notify(slotdetails);
			}
		}
		private void Indirectguildbattle_standbyround_initialize(uint guildbattlecode , uint grade , uint guildbattlegrade , uint selfobjectid , teaminformation leftteam , roomslotdetail_struct[] leftteamslot , teaminformation rightteam , roomslotdetail_struct[] rightteamslot , playerinformation[] players)
		{
			if (guildbattle_standbyround_initialize != null)
			{
				guildbattle_standbyround_initialize(guildbattlecode , grade , guildbattlegrade , selfobjectid , leftteam , leftteamslot , rightteam , rightteamslot , players);
			}
		}
		private void Indirectresponse_join_chatroom_guildmember(chatroomcharacterinformation[] members)
		{
			if (response_join_chatroom_guildmember != null)
			{
				response_join_chatroom_guildmember(members);
			}
		}
		private void Indirecthoming_notify(uint objectid , vector2_xz position)
		{
			if (homing_notify != null)
			{
				homing_notify(objectid , position);
			}
		}
		private void Indirectresponse_object_param(uint stageid , objectinformation[] objects)
		{
			if (response_object_param != null)
			{
				response_object_param(stageid , objects);
			}
		}
		private void Indirectupdate_battlepoint(update_battlepoint_struct[] param)
		{
			if (update_battlepoint != null)
			{
				update_battlepoint(param);
			}
		}
		private void Indirectjoin_newplayer(playerinformation newplayer)
		{
			if (join_newplayer != null)
			{
				join_newplayer(newplayer);
			}
		}
		/// <summary>
		/// The second parameter's name differs from the specification's argument name. Its value is
		/// whatever the second decoder produced, and it is forwarded in that position.
		/// </summary>
		private void Indirectdead_playercharacter(uint playerobjectid , uint continuetype , respawn_param_struct respawanpram , ulong no_penalty_limit , ulong penalty_limit)
		{
			if (dead_playercharacter != null)
			{
				dead_playercharacter(playerobjectid , continuetype , respawanpram , no_penalty_limit , penalty_limit);
			}
		}
		private void Indirectauth_result(uint resultcode)
		{
			if (auth_result != null)
			{
				auth_result(resultcode);
			}
		}
		private void Indirectstandbyroom_round_start(ulong roundstart_time , ulong roundend_time)
		{
			if (standbyroom_round_start != null)
			{
				standbyroom_round_start(roundstart_time , roundend_time);
			}
		}
		private void Indirectpong_down(ulong cl_time , ulong sv_time)
		{
			if (pong_down != null)
			{
				pong_down(cl_time , sv_time);
			}
		}
		private void Indirectaction_notify(uint attacker_object_id , uint skillid , uint skillactionid , vector2_xz_direction position , uint abnormal_status_flag , battle_condition_struct[] conditions)
		{
			if (action_notify != null)
			{
				action_notify(attacker_object_id , skillid , skillactionid , position , abnormal_status_flag , conditions);
			}
		}
		private void Indirectrequest_auth_param(ulong version_major , ulong version_minor , uint serverid)
		{
			if (request_auth_param != null)
			{
				request_auth_param(version_major , version_minor , serverid);
			}
		}
		private void Indirectadd_potion_condition(uint potionid , uint objectid , uint conditionid , uint targetstatus , int statusup , battle_condition_struct[] conditions)
		{
			if (add_potion_condition != null)
			{
				add_potion_condition(potionid , objectid , conditionid , targetstatus , statusup , conditions);
			}
		}
		private void Indirectquestvaluetime_counter(uint type , ulong start , ulong end , ulong optionvalue1 , ulong optionvalue2)
		{
			if (questvaluetime_counter != null)
			{
				questvaluetime_counter(type , start , end , optionvalue1 , optionvalue2);
			}
		}
		private void Indirectexit_instantparty(uint result)
		{
			if (exit_instantparty != null)
			{
				exit_instantparty(result);
			}
		}
		private void Indirectcondition_damage(condition_damage_struct[] condition_damages)
		{
			if (condition_damage != null)
			{
				condition_damage(condition_damages);
			}
		}
		private void Indirectnotify_avatar_visibleflag_change(uint objectid , uint visibleflag)
		{
			if (notify_avatar_visibleflag_change != null)
			{
				notify_avatar_visibleflag_change(objectid , visibleflag);
			}
		}
		private void Indirectguildbattle_standbyroom_initialize(uint selfobjectid , uint hostobjectid , teaminformation team , uint room_status , guildbattle_user_information_struct guildbattleinformation , roomslotdetail_struct[] slotdetails , backgroundparam_struct background , uint startbuttonstatus , playerinformation[] players)
		{
			if (guildbattle_standbyroom_initialize != null)
			{
				guildbattle_standbyroom_initialize(selfobjectid , hostobjectid , team , room_status , guildbattleinformation , slotdetails , background , startbuttonstatus , players);
			}
		}
		private void Indirectquest_point_view(uint type , uint count , uint difference)
		{
			if (quest_point_view != null)
			{
				quest_point_view(type , count , difference);
			}
		}
		private void Indirectresponse_regenerate_parts(response_regenerate_parts_struct[] targetparts)
		{
			if (response_regenerate_parts != null)
			{
				response_regenerate_parts(targetparts);
			}
		}
		private void Indirectvanishbullet_notify(uint objectid , uint bulletobjid , uint skillid , uint actionid)
		{
			if (vanishbullet_notify != null)
			{
				vanishbullet_notify(objectid , bulletobjid , skillid , actionid);
			}
		}
		private void Indirectpop_npc(npcinformation[] npcmember)
		{
			if (pop_npc != null)
			{
				pop_npc(npcmember);
			}
		}
		private void Indirectquest_stage_initialize(uint objectid , uint selfteamid , questid_struct questid , uint onstageid , eventlocation[] eventlocs , stage_information[] stageid , uint[] npcmasterids)
		{
			if (quest_stage_initialize != null)
			{
				quest_stage_initialize(objectid , selfteamid , questid , onstageid , eventlocs , stageid , npcmasterids);
			}
		}
		private void Indirectping_down(ulong cl_time , ulong sv_time)
		{
			if (ping_down != null)
			{
				ping_down(cl_time , sv_time);
			}
		}
		private void Indirectstage_move(uint objectid , uint targetstageid , vector2_xz_direction position , string eventtscriptname , ulong eventstarttime , ulong eventendtime)
		{
			if (stage_move != null)
			{
				stage_move(objectid , targetstageid , position , eventtscriptname , eventstarttime , eventendtime);
			}
		}
		private void Indirectstatus_add_value_notify(uint id , uint[] value_index , uint[] add_values)
		{
			if (status_add_value_notify != null)
			{
				status_add_value_notify(id , value_index , add_values);
			}
		}
		private void Indirectadd_hate(hateaddvalue_struct[] hates)
		{
			if (add_hate != null)
			{
				add_hate(hates);
			}
		}
		private void Indirectsuggestion_surrender_notify(uint suggestion_objectid , uint[] answer)
		{
			if (suggestion_surrender_notify != null)
			{
				suggestion_surrender_notify(suggestion_objectid , answer);
			}
		}
		private void Indirectquest_result_escape(uint resultrank , questresultbase_struct questresultdata)
		{
			if (quest_result_escape != null)
			{
				quest_result_escape(resultrank , questresultdata);
			}
		}
		private void Indirectadministration_message(uint type , string message)
		{
			if (administration_message != null)
			{
				administration_message(type , message);
			}
		}
		private void Indirectupdate_instantparty_member(uint leaderobjectid , chatroomcharacterinformation[] members)
		{
			if (update_instantparty_member != null)
			{
				update_instantparty_member(leaderobjectid , members);
			}
		}
		private void Indirectcall_drop_result(uint result)
		{
			if (call_drop_result != null)
			{
				call_drop_result(result);
			}
		}
		private void Indirectresponse_character_select(uint result , uint objectid , playerinformation characterdata , guildbattle_user_information_struct guildbattleinformation)
		{
			if (response_character_select != null)
			{
				response_character_select(result , objectid , characterdata , guildbattleinformation);
			}
		}
		private void Indirectstandbyroom_initialize(uint selfobjectid , uint hostobjectid , questid_struct questid , uint room_status , roomslotdetail_struct[] slotdetails , backgroundparam_struct background , uint startbuttonstatus , bool ishelpquest , playerinformation[] players)
		{
			if (standbyroom_initialize != null)
			{
				standbyroom_initialize(selfobjectid , hostobjectid , questid , room_status , slotdetails , background , startbuttonstatus , ishelpquest , players);
			}
		}
		private void Indirectstandbyroom_response_game_start_failuer(uint result)
		{
			if (standbyroom_response_game_start_failuer != null)
			{
				standbyroom_response_game_start_failuer(result);
			}
		}
		private void Indirectpop_message(uint message_type , uint objectid , string message)
		{
			if (pop_message != null)
			{
				pop_message(message_type , objectid , message);
			}
		}
		private void Indirectstandbyroom_questchange(questid_struct newquestid , uint newbackgroundmodelid , uint newbgmid)
		{
			if (standbyroom_questchange != null)
			{
				standbyroom_questchange(newquestid , newbackgroundmodelid , newbgmid);
			}
		}
		private void Indirectstandbyroom_set_startok(uint startbuttonstatus)
		{
			if (standbyroom_set_startok != null)
			{
				standbyroom_set_startok(startbuttonstatus);
			}
		}
		private void Indirectupdate_skill_cooltime(skill_cooltime_struct[] skills)
		{
			if (update_skill_cooltime != null)
			{
				update_skill_cooltime(skills);
			}
		}
		private void Indirectremove_character(uint removeobjectid)
		{
			if (remove_character != null)
			{
				remove_character(removeobjectid);
			}
		}
		private void Indirectresponse_round_score(round_result_character[] score)
		{
			if (response_round_score != null)
			{
				response_round_score(score);
			}
		}
		private void Indirectrecovery_hp_object(recovery_hp_object_struct[] recoveryobjects)
		{
			if (recovery_hp_object != null)
			{
				recovery_hp_object(recoveryobjects);
			}
		}
		private void Indirectbroadcast_vectortargets_notify(vectortarget_struct[] targets)
		{
			if (broadcast_vectortargets_notify != null)
			{
				broadcast_vectortargets_notify(targets);
			}
		}
		private void Indirectchat_standbyroom_initialize(uint channelid , uint selfobjectid , backgroundparam_struct background , chatroomcharacterinformation[] players , guilditem_trophy_struct[] monument)
		{
			if (chat_standbyroom_initialize != null)
			{
				chat_standbyroom_initialize(channelid , selfobjectid , background , players , monument);
			}
		}
		private void Indirectresponse_respawn(playerinformation respwawncharacter , uint resetposition , respawn_practitioner_struct practitioner)
		{
			if (response_respawn != null)
			{
				response_respawn(respwawncharacter , resetposition , practitioner);
			}
		}
		/// <summary>
		/// The event is raised with the arguments in decoder order, which puts questid before
		/// selfteamid.
		/// </summary>
		private void Indirectpve_stage_initialize(uint objectid , questid_struct questid , uint selfteamid , uint onstageid , uint grade , teaminformation leftteam , teaminformation rightteam , eventlocation[] eventlocs , stage_information[] stageid , uint[] npcmasterids)
		{
			if (pve_stage_initialize != null)
			{
				pve_stage_initialize(objectid , questid , selfteamid , onstageid , grade , leftteam , rightteam , eventlocs , stageid , npcmasterids);
			}
		}
		private void Indirectmockbattle_stage_initialize(uint objectid , uint selfteamid , uint onstageid , uint grade , teaminformation leftteam , teaminformation rightteam , eventlocation[] eventlocs , stage_information[] stageid , uint[] npcmasterids)
		{
			if (mockbattle_stage_initialize != null)
			{
				mockbattle_stage_initialize(objectid , selfteamid , onstageid , grade , leftteam , rightteam , eventlocs , stageid , npcmasterids);
			}
		}
		private void Indirectstandbyroom_game_start(ulong queststart_time , ulong questend_time , string eventtscriptname , ulong eventstarttime , ulong eventendtime)
		{
			if (standbyroom_game_start != null)
			{
				standbyroom_game_start(queststart_time , questend_time , eventtscriptname , eventstarttime , eventendtime);
			}
		}
		private void Indirectresponse_instantparty_exit(uint result)
		{
			if (response_instantparty_exit != null)
			{
				response_instantparty_exit(result);
			}
		}
		private void Indirectdamage_notify(uint damage_object_id , uint damage)
		{
			if (damage_notify != null)
			{
				damage_notify(damage_object_id , damage);
			}
		}
		private void Indirectcall_game_mercenary_ai(playerinformation mercenaries)
		{
			if (call_game_mercenary_ai != null)
			{
				call_game_mercenary_ai(mercenaries);
			}
		}
		/// <summary>
		/// The address is forwarded as the raw uint it was decoded as. No conversion to an address
		/// type happens here.
		/// </summary>
		private void Indirectresponse_connection_change(uint ipaddress , uint port , string token)
		{
			if (response_connection_change != null)
			{
				response_connection_change(ipaddress , port , token);
			}
		}
		private void Indirecteventrect_status_change(eventlocation[] eventloc)
		{
			if (eventrect_status_change != null)
			{
				eventrect_status_change(eventloc);
			}
		}
		private void Indirectsuggestion_surrender_result(uint result)
		{
			if (suggestion_surrender_result != null)
			{
				suggestion_surrender_result(result);
			}
		}
		private void Indirectcall_talk_chat(uint playerobjectid , string message)
		{
			if (call_talk_chat != null)
			{
				call_talk_chat(playerobjectid , message);
			}
		}
		/// <summary>
		/// Every subscriber receives the same array instances in each call. An array changed by one
		/// subscriber is visible to subscribers called after it.
		/// </summary>
		private void Indirectjoin_action_game_start(ulong invitetime , ulong queststart_time , ulong questend_time , uint targetstageid , playerinformation[] equivalence_stage_partymembers , playerinformation[] different_stage_partymembers , npcinformation[] npcmember , objectinformation[] objects , eventlocation[] eventloc)
		{
			if (join_action_game_start != null)
			{
				join_action_game_start(invitetime , queststart_time , questend_time , targetstageid , equivalence_stage_partymembers , different_stage_partymembers , npcmember , objects , eventloc);
			}
		}
		private void Indirectpvp_round_result(int resultround , int roundendtype , uint winteamid , ulong roundstart_time , bool isnextround , round_result_character[] result)
		{
			if (pvp_round_result != null)
			{
				pvp_round_result(resultround , roundendtype , winteamid , roundstart_time , isnextround , result);
			}
		}
		private void Indirectpvp_stage_initialize(uint objectid , uint selfteamid , uint onstageid , uint grade , teaminformation leftteam , teaminformation rightteam , eventlocation[] eventlocs , stage_information[] stageid , uint[] npcmasterids)
		{
			if (pvp_stage_initialize != null)
			{
				pvp_stage_initialize(objectid , selfteamid , onstageid , grade , leftteam , rightteam , eventlocs , stageid , npcmasterids);
			}
		}
		private void Indirectresponse_temporary_leaving(uint result)
		{
			if (response_temporary_leaving != null)
			{
				response_temporary_leaving(result);
			}
		}
		private void Indirectinvite_newmember(ulong invitetime , uint joinstageid , playerinformation newmember)
		{
			if (invite_newmember != null)
			{
				invite_newmember(invitetime , joinstageid , newmember);
			}
		}
		private void Indirectresponse_change_battlemap(uint result)
		{
			if (response_change_battlemap != null)
			{
				response_change_battlemap(result);
			}
		}
		private void Indirectresponse_return_temporary_leaving(uint result)
		{
			if (response_return_temporary_leaving != null)
			{
				response_return_temporary_leaving(result);
			}
		}
		private void Indirectupdate_mockbattleinformation(mockbattle_information_struct information)
		{
			if (update_mockbattleinformation != null)
			{
				update_mockbattleinformation(information);
			}
		}
		private void Indirectresponse_update_stackeditem(update_stack_item_struct[] stackitems)
		{
			if (response_update_stackeditem != null)
			{
				response_update_stackeditem(stackitems);
			}
		}
		private void Indirectresponse_npc_param(uint stageid , npcinformation[] npcmember)
		{
			if (response_npc_param != null)
			{
				response_npc_param(stageid , npcmember);
			}
		}
		private void Indirectresponse_change_npcjoinmode(uint result)
		{
			if (response_change_npcjoinmode != null)
			{
				response_change_npcjoinmode(result);
			}
		}
		private void Indirectupdate_condition_notify(condition_status_struct[] status)
		{
			if (update_condition_notify != null)
			{
				update_condition_notify(status);
			}
		}
		private void Indirectrequest_instantparty_invite_recv(uint frmobjectid)
		{
			if (request_instantparty_invite_recv != null)
			{
				request_instantparty_invite_recv(frmobjectid);
			}
		}
		private void Indirectquesttime_counter(uint type , ulong start , ulong end)
		{
			if (questtime_counter != null)
			{
				questtime_counter(type , start , end);
			}
		}
		private void Indirectpvp_dead_playercharacter(respawn_param_struct respwan_param , uint killingobjectid)
		{
			if (pvp_dead_playercharacter != null)
			{
				pvp_dead_playercharacter(respwan_param , killingobjectid);
			}
		}
		private void Indirectresponse_emotion(uint objectid , uint emotionid)
		{
			if (response_emotion != null)
			{
				response_emotion(objectid , emotionid);
			}
		}
		private void Indirectupdate_surrender_button(uint isactive)
		{
			if (update_surrender_button != null)
			{
				update_surrender_button(isactive);
			}
		}
		private void Indirectstandbyroom_hostchange(uint newhostobjectid)
		{
			if (standbyroom_hostchange != null)
			{
				standbyroom_hostchange(newhostobjectid);
			}
		}
		/// <summary>
		/// Both drop arrays may be empty. The specification says the dead type is 1 or 2 and is
		/// never 0 at this point.
		/// </summary>
		private void Indirectdead_npc(uint deadtype , uint playerobjectid , uint npcobjectid , private_drop_struct[] privatedrops , public_drop_struct[] publicdrops)
		{
			if (dead_npc != null)
			{
				dead_npc(deadtype , playerobjectid , npcobjectid , privatedrops , publicdrops);
			}
		}
		private void Indirectevent_start_notify(string eventtscriptname , ulong eventstarttime , ulong eventendtime)
		{
			if (event_start_notify != null)
			{
				event_start_notify(eventtscriptname , eventstarttime , eventendtime);
			}
		}
		private void Indirectpvp_standbyround_initialize(uint grade , uint selfobjectid , teaminformation leftteam , roomslotdetail_struct[] leftteamslot , teaminformation rightteam , roomslotdetail_struct[] rightteamslot , playerinformation[] players)
		{
			if (pvp_standbyround_initialize != null)
			{
				pvp_standbyround_initialize(grade , selfobjectid , leftteam , leftteamslot , rightteam , rightteamslot , players);
			}
		}
		private void Indirectquest_result_success(uint resultrank , questresultbase_struct questresultdata , uint partyquest , inspiration_skill_struct inspiration)
		{
			if (quest_result_success != null)
			{
				quest_result_success(resultrank , questresultdata , partyquest , inspiration);
			}
		}
		private void Indirectpvp_join_action_game_start(ulong invitetime , ulong questend_time , uint targetstageid , playerinformation[] equivalence_stage_partymembers , npcinformation[] npcmember , objectinformation[] objects , eventlocation[] eventloc , respawn_param_struct respawanpram)
		{
			if (pvp_join_action_game_start != null)
			{
				pvp_join_action_game_start(invitetime , questend_time , targetstageid , equivalence_stage_partymembers , npcmember , objects , eventloc , respawanpram);
			}
		}
		private void Indirectattack_notify(attack_param_struct[] attacks)
		{
			if (attack_notify != null)
			{
				attack_notify(attacks);
			}
		}
		private void Indirectclear_condition(clear_condition_struct condition)
		{
			if (clear_condition != null)
			{
				clear_condition(condition);
			}
		}
		private void Indirectresponse_stone_stamina_recovery(uint result)
		{
			if (response_stone_stamina_recovery != null)
			{
				response_stone_stamina_recovery(result);
			}
		}
		private void Indirectbroadcast_objecttargets_notify(objecttarget_struct[] targets)
		{
			if (broadcast_objecttargets_notify != null)
			{
				broadcast_objecttargets_notify(targets);
			}
		}
		private void Indirectmockbattle_standbyroom_initialize(uint selfobjectid , uint hostobjectid , uint room_status , teaminformation team , mockbattle_information_struct mockbattleinformation , roomslotdetail_struct[] slotdetails , backgroundparam_struct background , uint startbuttonstatus , playerinformation[] players)
		{
			if (mockbattle_standbyroom_initialize != null)
			{
				mockbattle_standbyroom_initialize(selfobjectid , hostobjectid , room_status , team , mockbattleinformation , slotdetails , background , startbuttonstatus , players);
			}
		}
		private void Indirectstandbyroom_game_start_count_down(ulong countdown_start , ulong countdown_end)
		{
			if (standbyroom_game_start_count_down != null)
			{
				standbyroom_game_start_count_down(countdown_start , countdown_end);
			}
		}
		private void Indirectpvp_failure_starting(uint result)
		{
			if (pvp_failure_starting != null)
			{
				pvp_failure_starting(result);
			}
		}
		private void Indirectresponse_fishing_start(uint result , fishing_detail_struct fishingdetail)
		{
			if (response_fishing_start != null)
			{
				response_fishing_start(result , fishingdetail);
			}
		}
	}
}
