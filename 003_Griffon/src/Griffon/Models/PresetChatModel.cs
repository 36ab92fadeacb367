/*
 * Supplies the preset chat phrases from the game config and sends chat messages with a minimum
 * interval per chat type. UpdatePresetList resizes and refills presetList from either the default
 * or the configured list, then raises OnChange. The Request methods check the interval first: room
 * and chat-room talk only in MK2 mode, shouts always. They then push the message. OnStartChatScene
 * must run before any checked send, because it creates both interval trackers from string-table
 * values.
 */
using System.Collections.Generic;
using System.Linq;
using Game.Manager;
using Solleren.Griffon.Network;
using Griffon.mission_protocol;

namespace Griffon.Models
{
	public class PresetChatModelInfo
	{
		public PresetChatModelInfo() { }

		public string Text { get; private set; }

		public void Setup( string text )
		{
			Text = text;
		}
	}

	public class PresetChatModel : System.IDisposable, IModel
	{
		public enum ChatType
		{
			Normal,
			Shout,
		}

		public enum ChatErrorType
		{
			RepostTime,
			RepostDuplicate,
			TargetNotFind = 2,
		}

		private class RepostTimeData
		{
			float TimePitch;
			ulong lastPostTime;

			public RepostTimeData(float _timePitch)
			{
				this.TimePitch = _timePitch;
				lastPostTime = 0;
			}
			public void UpdatePostTime(ulong _postTime) { lastPostTime = _postTime; }
			public bool IsPostProhibition()
			{
				// The difference is read as milliseconds: with TimePitch 3 and 2500 since the last
				// post, 2.5 < 3 and posting is blocked. The initial lastPostTime of 0 makes the
				// gap the whole current Unix time.
				ulong diff = UnixTime.Now - lastPostTime;
				// 秒
				float diffSec = diff * 0.001f;
				return TimePitch > diffSec;
			}
		};

		private RepostTimeData normalRepostData;
		private RepostTimeData shoutRepostData;

		private string lastPostMessage;


		public event System.Action<PresetChatModel> OnChange;
		public event System.Action<ChatErrorType> OnRepostError;


		public PresetChatModel()
		{
			this.presetList = new List<PresetChatModelInfo>();
		}

		//-----------------------------------------
		// プロパティ
		//-----------------------------------------

		/// <summary>定型文リスト</summary>
		public List<PresetChatModelInfo> presetList { get; private set; }
		/// <summary>表示するページ</summary>
		public int Page { get; set; }

		#region IModelの実装

		public void Dispose()
		{
			this.OnChange = null;
		}

		public void Refresh()
		{
			if (this.OnChange != null) this.OnChange(this);
		}

		public void Save()
		{
			// 無し
			return;
		}

		public void Reset()
		{
		}
		#endregion

		public void UpdatePresetList()
		{
			Config.GameConfig _gameConfig = Config.GetGameConfig();
			int _i = 0;

			if (_gameConfig.isDefaultPreset)
			{
				var _list = _gameConfig.GetDefaultPresetList();
				// Existing entries are reused and only the count is adjusted, then each is
				// overwritten in enumeration order. From the default list only the values are
				// used; the keys are ignored.
				UpdateListCount(_list.Count());

				foreach (var _pair in _list)
				{
					var _data = this.presetList[_i++];
					_data.Setup(_pair.Value);
				}
			}
			else
			{
				var _list = _gameConfig.PresetList;
				UpdateListCount(_list.Count);
				foreach (var _str in _list)
				{
					var _data = this.presetList[_i++];
					_data.Setup(_str);
				}
			}

			Refresh();
		}

		// リストの数を変更する
		private void UpdateListCount(int count)
		{
			int _oldCount = this.presetList.Count;
			if (_oldCount == count) return;

			if (_oldCount < count)
			{
				for (int i = _oldCount; i < count; ++i)
				{
					this.presetList.Add(new PresetChatModelInfo());
				}
			}
			else
			{
				// Shrinking trims the tail: going from 5 entries to 3 removes indexes 3 and 4.
				this.presetList.RemoveRange(count, _oldCount - count);
			}
		}

		public static PresetChatModel Get()
		{
			return SingletonClass<Database>.GetInstance().GetModel<PresetChatModel>("PresetChatModel");
		}

		public void RequestTalkForRoom(string message)
		{
			// ロビーもしくは戦場もしくは同時参戦中のみ
			if (GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.MK2)
			{
				// Outside MK2 mode there is no interval check, and no post time or message is
				// recorded.
				if (CheckChatPostError(message, ChatType.Normal) == false) return;
			}

			var _n = NetworkManager.GetInstance();
			if (_n != null && _n.GetSender() != null)
			{
				// Sending is skipped when there is no network manager or sender, even though the
				// post time may already have been recorded.
				NetworkManager.GetInstance().GetSender().push_message(0, 0, message);
			}
		}

		public void RequestTalkForChatRoom(enum_message_type message_type, uint objectId, string message)
		{
			// ロビーもしくは戦場もしくは同時参戦中のみ
			if (GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.MK2)
			{
				if (CheckChatPostError(message, ChatType.Normal) == false) return;
			}

			NetworkManager.SenderCL(
				delegate(Griffon.mission_protocol.SenderClient sender)
				{
					sender.push_message((uint)message_type, objectId, message);	// 新しいメッセージ送信用のコマンド
				});
		}

		public void RequestTalkForShout(string message)
		{
			// Shouts are always checked, against their own tracker, so a normal post does not
			// delay a shout.
			if (CheckChatPostError(message, ChatType.Shout) == false) return;

			var _n = NetworkManager.GetInstance();
			if (_n != null && _n.GetSender() != null)
			{
				NetworkManager.GetInstance().GetSender().push_shout(0, message);
			}
		}

		public void OnStartChatScene()
		{
			// The shout interval comes from id 200 and the normal interval from id 201 in category
			// 75.
			shoutRepostData = new RepostTimeData(GetTimeFromStrTable(75, 200));
			normalRepostData = new RepostTimeData(GetTimeFromStrTable(75, 201));
		}

		private float GetTimeFromStrTable(uint category, uint id)
		{
			string _data = StringTableHelper.GetStringData(category, id);
			float _time = 0;
			// Parsed with the invariant culture so a dot is the decimal separator. An unparsable
			// value gives 0, which never blocks, since the elapsed seconds cannot be negative.
			bool _flag = float.TryParse(_data, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _time);
			if (_flag) return _time;
			else return 0;
		}

		private bool IsPostProhibition(ChatType type)
		{
			RepostTimeData _data = null;
			if (type == ChatType.Shout)
			{
				_data = shoutRepostData;
			}
			else
			{	// ノーマルの場合
				_data = normalRepostData;
			}

			//	投稿制限中ならtrue
			return _data.IsPostProhibition();
		}
		private bool IsPostDuplicate(string message)
		{
			if (string.IsNullOrEmpty(lastPostMessage)) return false;

			return lastPostMessage.CompareTo(message) == 0;
		}

		// チャットの投稿確認
		// true : 投稿していい　false : 投稿してはいけない
		private bool CheckChatPostError(string message, ChatType type)
		{
			// The post time and last message are recorded only when the post is allowed, so a
			// blocked attempt does not restart the interval.
			if (IsPostProhibition(type))
			{
				if (OnRepostError != null) OnRepostError(ChatErrorType.RepostTime);
				return false;
			}

			// 投稿時間更新
			if (type == ChatType.Shout)
			{
				shoutRepostData.UpdatePostTime(UnixTime.Now);
			}
			else
			{
				normalRepostData.UpdatePostTime(UnixTime.Now);
			}

			// 最後の投稿内容を保存
			lastPostMessage = message;
			return true;
		}
	}
}
