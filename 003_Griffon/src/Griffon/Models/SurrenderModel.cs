/*
 * Tracks a party surrender vote for the UI. The constructor attaches three handlers to the network
 * dispatcher, and Dispose detaches them. A suggestion notice stores the raw per-slot answers and
 * builds a display list with the suggester first. A result notice records the outcome and empties
 * that list. Both of these raise OnChange through Refresh. The button message only toggles
 * IsEnableSuggestion and raises nothing.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using GriffonData;
using Game.Manager;
using Game.Action;


namespace Griffon.Models
{
	public class SurrenderModel : System.IDisposable, IModel
	{
		public static string ModelName { get { return typeof(SurrenderModel).Name; } }

		public bool IsEnableSuggestion { get; private set; }

		public uint SuggestionObjectId { get; private set; }

		/// <summary>
		/// Null before any vote and while a vote is open. It becomes true or false once a result
		/// arrives.
		/// </summary>
		public bool? Result { get; private set; }

		/// <summary>
		/// The empty initial delegate lets Refresh invoke OnChange without a null check.
		/// </summary>
		public event Action<SurrenderModel> OnChange = delegate { };

		/// <summary>
		/// Indexed by party slot, where 0 means the slot has not answered.
		/// </summary>
		mission_protocol.enum_surrender_type[] RawAnswers { get; set; }

		List<AnswerInfo> DisplayAnswers { get; set; }

		public class AnswerInfo
		{
			public uint slot;
			public mission_protocol.enum_surrender_type type;

			public AnswerInfo(uint slot, mission_protocol.enum_surrender_type type)
			{
				this.slot = slot;
				this.type = type;
			}
		}


		/// <summary>
		/// If the receiver is null here, no handler is attached and the model never updates from
		/// the network.
		/// </summary>
		public SurrenderModel()
		{
			this.Reset();

			mission_protocol.DispatcherClient receiver = ManagerBase<NetworkManager>.GetInstance().GetReceiver();

			if (receiver != null)
			{
				receiver.update_surrender_button += OnRecvUpdateSurrenderButton;
				receiver.suggestion_surrender_notify += OnRecvSuggestionSurrenderNotify;
				receiver.suggestion_surrender_result += OnRecvSuggestionSurrenderResult;
			}
		}

		/// <summary>
		/// モデルの取得
		/// </summary>
		public static SurrenderModel Get()
		{
			return SingletonClass<Database>.GetInstance().GetModel<SurrenderModel>(ModelName);
		}

		/// <summary>
		/// 更新
		/// </summary>
		public void Refresh()
		{
			OnChange(this);
		}

		/// <summary>
		/// 保存
		/// </summary>
		public void Save()
		{
		}

		/// <summary>
		/// 破棄
		/// </summary>
		public void Dispose()
		{
			mission_protocol.DispatcherClient receiver = ManagerBase<NetworkManager>.GetInstance().GetReceiver();
			
			if (receiver != null)
			{
				receiver.update_surrender_button -= OnRecvUpdateSurrenderButton;
				receiver.suggestion_surrender_notify -= OnRecvSuggestionSurrenderNotify;
				receiver.suggestion_surrender_result -= OnRecvSuggestionSurrenderResult;
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void Reset()
		{
			// Leaves RawAnswers, Result and SuggestionObjectId untouched.
			IsEnableSuggestion = false;
			DisplayAnswers = new List<AnswerInfo>();
		}

		/// <summary>
		/// RAWの回答の取得 : 票数確認用
		/// </summary>
		public mission_protocol.enum_surrender_type GetRawAnswer(int slot)
		{
			// Returns 0, which is read as unanswered, before any vote or for a slot beyond the
			// array.
			if (RawAnswers != null && slot < RawAnswers.Length)
			{
				return RawAnswers[slot];
			}
			return (mission_protocol.enum_surrender_type)0;
		}

		/// <summary>
		/// 表示用の回答の取得 : プレイヤーの投票表示用
		/// </summary>
		public mission_protocol.enum_surrender_type GetDisplayAnswer(int index)
		{
			if (DisplayAnswers != null && index < DisplayAnswers.Count)
			{
				return DisplayAnswers[index].type;
			}
			return (mission_protocol.enum_surrender_type)0;
		}

		/// <summary>
		/// 回答したかの判定
		/// </summary>
		public bool IsAnswered()
		{
			// 自分が提案者なら回答済
			if (CharaManager.IsSelfObjectID(SuggestionObjectId))
				return true;

			// Otherwise, the player has answered when their own slot holds a nonzero raw answer.
			ActionPartyManager am = ManagerBase<ActionPartyManager>.GetInstance();
			var slot = am.GetSelf().PlayerInfo.slotno;

			return (GetRawAnswer((int)slot) != 0);
		}

		/// <summary>
		/// 表示用回答の更新
		/// </summary>
		private void UpdateDisplayAnswer(uint slot, mission_protocol.enum_surrender_type type)
		{
			// A zero answer neither adds nor changes an entry, so a slot that has not voted is
			// never listed.
			if (type == 0)
			{
				return;
			}

			AnswerInfo answerInfo = DisplayAnswers.Find(obj => obj.slot == slot);
			if (answerInfo == null)
			{
				DisplayAnswers.Add(new AnswerInfo(slot, type));
			}
			else
			{
				answerInfo.type = type;
			}

			// 提案者を先頭に持ってくる
			ActionPartyManager am = ManagerBase<ActionPartyManager>.GetInstance();
			ActionPartyManager.MemberInfo self = am.GetMember(SuggestionObjectId);
			if (self != null)
			{
				int modelSlotNo = self.PlayerInfo.slotno;
				// The comparator only moves the suggester's slot to the front. Other entries
				// compare equal, and List.Sort may reorder them. If the suggester is not found in
				// the party, the list keeps its insertion order.
				DisplayAnswers.Sort((x, y) => {
					if (x.slot == modelSlotNo)
					{
						return -1;
					}
					else if (y.slot == modelSlotNo)
					{
						return 1;
					}
					return 0;
				});
			}
		}

		/// <summary>
		/// リザルト、脱出ボタンの有効状態更新
		/// </summary>
		private void OnRecvUpdateSurrenderButton(uint isactive)
		{
			Logger.Debug(" => update_surrender_button " + isactive);

			IsEnableSuggestion = (isactive != 0);
		}

		/// <summary>
		/// 提案通知
		/// </summary>
		private void OnRecvSuggestionSurrenderNotify(uint suggestion_objectid, uint[] answer)
		{
			Logger.Debug(" => suggestion_surrender_notify ", suggestion_objectid);

			// The display list is not cleared here. Entries are updated by slot instead.
			IsEnableSuggestion = false;
			Result = null;
			SuggestionObjectId = suggestion_objectid;

			if (answer != null)
			{
				RawAnswers = new mission_protocol.enum_surrender_type[answer.Length];
				// The loop index is the slot number, so answer[2] is slot 2's vote.
				for (uint i = 0; i < answer.Length; i++)
				{
					mission_protocol.enum_surrender_type type = (mission_protocol.enum_surrender_type)(int)answer[i];
					RawAnswers[i] = type;
					UpdateDisplayAnswer(i, type);
				}
			}

			Refresh();
		}

		/// <summary>
		/// 提案結果
		/// </summary>
		private void OnRecvSuggestionSurrenderResult(uint result)
		{
			Logger.Debug(" => suggestion_surrender_result ", result);

			// Any nonzero result counts as true. RawAnswers is kept, so GetRawAnswer still reports
			// the last votes.
			Result = (result != 0) ? true : false;
			SuggestionObjectId = 0;
			DisplayAnswers.Clear();

			Refresh();
		}
	}
}
