namespace Griffon.mission_protocol
{
	public static class questresultbase_structExtensions
	{
		public static void Add(this Lorlavik.NetworkDataList<questresultbase_struct> list, questresultbase_struct element)
		{
			list.Add(element, Lorlavik.BoxerTag<questresultbase_struct>.Tag.Box);
		}
		
		public static questresultbase_struct Unbox(this Lorlavik.BoxerTag<questresultbase_struct> tag, Lorlavik.IDecoded o)
		{
			var v = o.UnboxArray();
			return new questresultbase_struct()
			{
				evaluations = Lorlavik.BoxerTags.Extend<quest_evaluation_struct>(x => Lorlavik.BoxerTag<quest_evaluation_struct>.Tag.Unbox(x)).Invoke(v[0]),
				bounty = Lorlavik.BoxerTags.Extend<bounty_data_struct>(x => Lorlavik.BoxerTag<bounty_data_struct>.Tag.Unbox(x)).Invoke(v[1]),
				conditions = Lorlavik.BoxerTags.Extend<battle_condition_struct>(x => Lorlavik.BoxerTag<battle_condition_struct>.Tag.Unbox(x)).Invoke(v[2]),
				total_exp = Lorlavik.BoxerTags.Unbox(Lorlavik.BoxerTag<uint>.Tag, v[3]),
				progress = Lorlavik.BoxerTag<quest_progress_struct>.Tag.Unbox(v[4]),
				resultitem = Lorlavik.BoxerTag<result_items_struct>.Tag.Unbox(v[5]),
				campaign = Lorlavik.BoxerTag<result_campaign_point>.Tag.Unbox(v[6]),
				helpquest = Lorlavik.BoxerTag<result_help_quest_struct>.Tag.Unbox(v[7]),
			};
		}
		
		public static object Box(this Lorlavik.BoxerTag<questresultbase_struct> tag, questresultbase_struct x)
		{
			// Mirrors Unbox index for index, from evaluations at 0 to helpquest at 7.
			return new object[]
			{
				Lorlavik.BoxerTags.Extend<quest_evaluation_struct>(y => Lorlavik.BoxerTag<quest_evaluation_struct>.Tag.Box(y)).Invoke(x.evaluations),
				Lorlavik.BoxerTags.Extend<bounty_data_struct>(y => Lorlavik.BoxerTag<bounty_data_struct>.Tag.Box(y)).Invoke(x.bounty),
				Lorlavik.BoxerTags.Extend<battle_condition_struct>(y => Lorlavik.BoxerTag<battle_condition_struct>.Tag.Box(y)).Invoke(x.conditions),
				Lorlavik.BoxerTags.Box(Lorlavik.BoxerTag<uint>.Tag, x.total_exp),
				Lorlavik.BoxerTag<quest_progress_struct>.Tag.Box(x.progress),
				Lorlavik.BoxerTag<result_items_struct>.Tag.Box(x.resultitem),
				Lorlavik.BoxerTag<result_campaign_point>.Tag.Box(x.campaign),
				Lorlavik.BoxerTag<result_help_quest_struct>.Tag.Box(x.helpquest),
			};
		}
	}
}
