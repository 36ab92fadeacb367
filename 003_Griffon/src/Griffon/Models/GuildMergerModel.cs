namespace Griffon.Models
{
	/// <summary>ギルド合併Model: 合併の相手になっているギルド</summary>
	public class GuildMergerModel
	{
		/// <summary>インスタンスの取得</summary>
		public static GuildMergerModel Get()
		{
			return Database.GetInstance().GetModel<GuildMergerModel>("GuildMergerModel");
		}

		/// <summary>合併相手のギルドID (合併の話がなければ null)</summary>
		public int? MergeGuildID { get; set; }
	}
}
