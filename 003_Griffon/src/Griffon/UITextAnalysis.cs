/*
 * Expands inline tags in display text into game values. Analysis splits the text on '<' and '>',
 * keeps plain pieces, and hands each piece starting with '/' to a resolver. The default resolver,
 * AnalysisCommand, routes by prefix to a handler for player, guild, item, tutorial, job or stamp
 * tags. That handler reads the current models or master data and usually wraps the value in color
 * markup through CreateAddWord. Unrecognized commands come back unchanged, so their text, minus
 * the angle brackets, stays in the output; LengthLimit separately truncates with an ellipsis.
 */
using System;
using System.Linq;
using System.Text;
using Solleren.Griffon.Network;
using Griffon.Models;
using GriffonData;

namespace Griffon
{
	/// <summary> 解析して文字列に変換するやつ </summary>
	public class UITextAnalysis
	{
		/// <summary> 解析 </summary>
		static public string Analysis(string text, System.Func<string, string> func)
		{
			//NULLは何もしない
			if (string.IsNullOrEmpty(text))
			{
				// Null and empty input are returned as they are, so callers may get null back.
				return text;
			}

			char[] splitArray = {'<','>'};
			string splitMark = "/";

			// Both brackets are dropped as separators, so a tag is written as '</player_name>':
			// 'Hi </player_name>!' splits into 'Hi ', '/player_name' and '!'. A tag without the
			// slash, such as '<b>', survives only as its inner text 'b'.
			string[] resultv = text.Split(splitArray);
			int length = resultv.Length;
			StringBuilder strBld = new StringBuilder();
			for (int i = 0; i < length; i++)
			{
				string command = resultv[i];
				// Only pieces starting with '/' go to func, and its return value replaces the
				// piece, so func decides what happens to unknown commands.
				if (command.StartsWith(splitMark))
				{
					command = func.Invoke(command);
				}
				strBld.Append(command);
			}
			
			return strBld.ToString();
		}

		/// <summary> 解析 </summary>
		static public string Analysis(string text)
		{
			return Analysis(text, AnalysisCommand);
		}
		
		/// <summary> 文字数制限 </summary>
		static public string LengthLimit(string text, int limit)
		{
			// A limit of zero or less disables truncation. Otherwise the result is exactly limit
			// characters, with the last one being the ellipsis: 'abcdefg' with limit 5 becomes
			// 'abcd…'. Text already within the limit is untouched, and text must be non-null
			// because Length is read before any check.
			if (0 < limit && text.Length > limit)
			{
				text = text.Substring(0, limit-1);
				text += '…';
			}
			return text;
		}


		/// <summary> 単語を追加する </summary>
		static private string CreateAddWord(string word)
		{
			StringBuilder addword = new StringBuilder();
			addword.Append(" ");
			addword.Append(word);
			addword.Append(" ");

			return addword.ToString();
		}
		/// <summary> 単語を追加する </summary>
		static private string CreateAddWord(string word, string color)
		{
			// color is an opening tag such as '[FF0000]' and '[-]' closes it, giving '
			// [FF0000]Name[-] ' for word 'Name'. The padding spaces keep the value apart from
			// neighbouring text.
			StringBuilder addword = new StringBuilder();
			addword.Append(" ");
			addword.Append(color);
			addword.Append(word);
			addword.Append("[-]");
			addword.Append(" ");
			
			return addword.ToString();
		}

		/// <summary> コマンド解釈 </summary>
		static private string AnalysisCommand(string word)
		{
			// Dispatch is by prefix, so the rest of the command selects the entry inside each
			// handler. A '/' piece matching no family is returned unchanged, slash included.
			if (word.StartsWith("/player"))
			{
				//プレイヤー系
				return AnalysisCommandPlayer(word);
			}
			else if (word.StartsWith("/guild"))
			{
				//ギルド系
				return AnalysisCommandGuild(word);
			}
			else if (word.StartsWith("/item"))
			{
				//アイテム系
				return AnalysisCommandItem(word);
			}
			else if (word.StartsWith("/tuto"))
			{
				//チュートリアル系
				return AnalysisCommandTutorial(word);
			}
			else if (word.StartsWith("/job"))
			{
				//ジョブ系
				return AnalysisCommandJob(word);
			}
			else if (word.StartsWith("/stamp"))
			{
				//毎日ボーナス
				return AnalysisCommandStamp(word);
			}

			return word;
		}

		/// <summary> プレイヤー系への変更 </summary>
		static private string AnalysisCommandPlayer(string word)
		{
			// '/player_name' and '/player_charaname' both give the selected character's name,
			// while '/player_nickname' gives UserInfoModel.Name.
			if (word.StartsWith("/player_name") || word.StartsWith("/player_charaname"))
			{
				//キャラクター名達

				CharacterInfo characterInfo = UserInfoModel.Get().GetSelectedCharacter();
				
				return CreateAddWord(characterInfo.Name, "[FF0000]");
				
			}
			else if (word.StartsWith("/player_nickname"))
			{
				UserInfoModel model = UserInfoModel.Get();
				return CreateAddWord(model.Name, "[FF0000]");
			}
			
			return word;
		}

		/// <summary> ギルド系への変更 </summary>
		static private string AnalysisCommandGuild(string word)
		{
			if (word.StartsWith("/guild_name"))
			{
				//ギルド名達
				GuildInfoModel model = UserInfoModel.GetGuildInfo();

				// Without a guild the result is a string-table entry instead of a colored name,
				// returned without padding spaces.
				if (model != null)
				{
					//ギルド名
					return CreateAddWord(model.Name, "[0000FF]");
				}

				//ユーザーのギルド名がとれないのでNULLだよ〜
				return StringTableHelper.GetStringData(100u, 43u);
			}
			else if (word.StartsWith("/guild_pickup_alliance"))
			{
				AllianceTableData[] all_list = DatabaseAsset.GetInstance().Database.AllianceTable.Values.ToArray();
				// The int overload of Random.Range excludes its upper bound, so the index covers
				// every alliance in the table and is chosen afresh on each expansion.
				int id = UnityEngine.Random.Range(0, all_list.Length);
				
				return CreateAddWord(all_list[id].name, "[0000FF]");
			}
			else if (word.StartsWith("/guild_alliance_name"))
			{
				//同盟名達
				GuildInfoModel guild_info = UserInfoModel.GetGuildInfo();
				if (guild_info != null)
				{
					// The alliance comes from the guild's MasterAllianceCode, looked up in the
					// master database.
					AllianceTableData model = DatabaseAsset.GetInstance().GetAllianceTableData(guild_info.MasterAllianceCode);
					return CreateAddWord(model.name, "[0000FF]");
				}
				//ユーザーのギルド名がとれないのでNULLだよ〜
				return StringTableHelper.GetStringData(100u, 44u);
			}
			else if (word.StartsWith("/guild_merger_name"))
			{
				GuildMergerModel model = GuildMergerModel.Get();
				// With no merge target set, the tag expands to an empty string.
				if (model.MergeGuildID.HasValue)
				{
					GuildInfoModel guild_info = GuildInfoModel.Get(model.MergeGuildID.Value);
					return CreateAddWord(guild_info.Name, "[0000FF]");
				}
				return string.Empty;
			}
			return word;
		}

		/// <summary> アイテム系への変更 </summary>
		static private string AnalysisCommandItem(string word)
		{
			if (word.StartsWith("/item_name"))
			{
				//アイテム名達
				string[] resultv = word.Split('$');
				// The item id follows the first '$': '/item_name$1024' yields 1024, and any
				// further '$' pieces are ignored. Int32.Parse throws if the id is missing or not a
				// number.
				Int32 item_id = Int32.Parse(resultv[1]);
				// The whole command is passed along so GetItemWord can return it unchanged when
				// the id has no equipment entry.
				return GetItemWord(word, "[00FF00]", item_id);	
			}

			return word;
		}

		/// <summary> ジョブ系への変更 </summary>
		static private string AnalysisCommandJob(string word)
		{
			if (word.StartsWith("/job_name"))
			{
				return CreateAddWord(GetJobName(UserInfoModel.Get().GetSelectedCharacter().JobType()), "[808000]");
			}
			else if (word.StartsWith("/job_upper1_name"))
			{
				JOB nowjob = UserInfoModel.Get().GetSelectedCharacter().JobType();
				// The upper jobs are taken as the JOB values one or two above the current one, so
				// these tags depend on JOB's numeric order.
				nowjob = nowjob + 1;

				return CreateAddWord(GetJobName(nowjob), "[808000]");
			}
			else if (word.StartsWith("/job_upper2_name"))
			{
				JOB nowjob = UserInfoModel.Get().GetSelectedCharacter().JobType();
				nowjob = nowjob + 2;

				return CreateAddWord(GetJobName(nowjob), "[808000]");
			}
			
			return word;
		}

		/// <summary> ジョブ名取得 </summary>
		static private string GetJobName(JOB job)
		{
			return MemberInfoModel.GetJobName(job);
		}

		/// <summary> チュートリアル系への変更 </summary>
		static private string AnalysisCommandTutorial(string word)
		{
			if (word.StartsWith("/tuto_weapon"))
			{
				// Tutorial tags take equipment ids from the tutorial script or fixed constants and
				// all render in the same color.
				return GetItemWord(word, "[8000FF]", EventScriptTutorial.GetTutorialSelectItem());
			}
			else if (word.StartsWith("/tuto_base_item"))
			{
				return GetItemWord(word, "[8000FF]", EventScriptTutorial.GetEquipWeapon());
			}
			else if (word.StartsWith("/tuto_buildup_material_item"))
			{
				return GetItemWord(word, "[8000FF]", EventTutorialConstants.BuildupMaterialItem);
			}
			else if (word.StartsWith("/tuto_prefix_material_item"))
			{
				return GetItemWord(word, "[8000FF]", EventTutorialConstants.PrefixMaterialItem);
			}
			else if (word.StartsWith("/tuto_skill_name"))
			{
				return CreateAddWord(EventScriptTutorial.GetTutorialLearningSkillName(), "[8000FF]");
			}
			else if (word.StartsWith("/tuto_synthesis_orb_item"))
			{
				return GetItemWord(word, "[8000FF]", EventTutorialConstants.SynthesisOrbItem);
			}

			return word;
		}
		
		/// <summary> 毎日ボーナス系への変更 </summary>
		static private string AnalysisCommandStamp(string word)
		{
			// Each stamp tag picks the LOGIN or ROOKIE_BONUS sheet, this time's or the next
			// reward, and its name or its count. A missing reward yields an empty string, and
			// these values get no color or padding.
			if (word.StartsWith("/stamp_login_get_bonus_name"))
			{
				StampSheetModel.StampRewardInfo info = StampSheetModel.Get(STAMP_TYPE.LOGIN).GetThisTimeStampResult();
				if (info == null)
				{
					return string.Empty;
				}
				return StampSheetModel.GetStampResultName(info);
			}
			else if (word.StartsWith("/stamp_login_get_bonus_count"))
			{
				StampSheetModel.StampRewardInfo info = StampSheetModel.Get(STAMP_TYPE.LOGIN).GetThisTimeStampResult();
				if (info == null)
				{
					return string.Empty;
				}
				return info.GetCountText();
			}
			else if (word.StartsWith("/stamp_login_next_bonus_name"))
			{
				StampSheetModel.StampRewardInfo info = StampSheetModel.Get(STAMP_TYPE.LOGIN).GetNextStampResult();
				if (info == null)
				{
					return string.Empty;
				}
				return StampSheetModel.GetStampResultName(info);
			}
			else if (word.StartsWith("/stamp_login_next_bonus_count"))
			{
				StampSheetModel.StampRewardInfo info = StampSheetModel.Get(STAMP_TYPE.LOGIN).GetNextStampResult();
				if (info == null)
				{
					return string.Empty;
				}
				return info.GetCountText();
			}
			else if (word.StartsWith("/stamp_rookie_get_bonus_name"))
			{
				StampSheetModel.StampRewardInfo info = StampSheetModel.Get(STAMP_TYPE.ROOKIE_BONUS).GetThisTimeStampResult();
				if (info == null)
				{
					return string.Empty;
				}
				return StampSheetModel.GetStampResultName(info);
			}
			else if (word.StartsWith("/stamp_rookie_get_bonus_count"))
			{
				StampSheetModel.StampRewardInfo info = StampSheetModel.Get(STAMP_TYPE.ROOKIE_BONUS).GetThisTimeStampResult();
				if (info == null)
				{
					return string.Empty;
				}
				return info.GetCountText();
			}
			else if (word.StartsWith("/stamp_rookie_next_bonus_name"))
			{
				StampSheetModel.StampRewardInfo info = StampSheetModel.Get(STAMP_TYPE.ROOKIE_BONUS).GetNextStampResult();
				if (info == null)
				{
					return string.Empty;
				}
				return StampSheetModel.GetStampResultName(info);
			}
			else if (word.StartsWith("/stamp_rookie_next_bonus_count"))
			{
				StampSheetModel.StampRewardInfo info = StampSheetModel.Get(STAMP_TYPE.ROOKIE_BONUS).GetNextStampResult();
				if (info == null)
				{
					return string.Empty;
				}
				return info.GetCountText();
			}

			return word;
		}

		/// <summary> アイテム名取得 </summary>
		static private string GetItemWord(string word, string color, int item_id)
		{
			// Only equipment items are looked up; an unknown id leaves the original command text
			// in place.
			var data = EquipmentItemTableHelper.GetEquipItem(item_id);
			if (data != null)
			{
				return (CreateAddWord(data.name, color));
			}

			return word;
		}
	}
}
