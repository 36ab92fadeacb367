/*
 * Converts roundresult_struct to and from a two-slot object array, winteamid then results, and
 * lets NetworkDataList<roundresult_struct> take such records. results is converted by
 * round_result_characterExtensions and wrapped with BoxerTags.Extend in both directions.
 */
using System;
using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
public static class roundresult_structExtensions
{
	private static Func<roundresult_struct, object> boxElement = new Func<roundresult_struct, object>(x => Box(BoxerTag<roundresult_struct>.Tag, x));
	private static Func<IDecoded, uint> unboxWinTeamId = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	private static Func<IDecoded, round_result_character> unboxResult = new Func<IDecoded, round_result_character>(x => round_result_characterExtensions.Unbox(BoxerTag<round_result_character>.Tag, x));

	private static Func<uint, object> boxWinTeamId = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<round_result_character, object> boxResult = new Func<round_result_character, object>(y => round_result_characterExtensions.Box(BoxerTag<round_result_character>.Tag, y));

	public static void Add(this NetworkDataList<roundresult_struct> list, roundresult_struct element)
	{
		list.Add(element, boxElement);
	}

	public static roundresult_struct Unbox(this BoxerTag<roundresult_struct> tag, IDecoded o)
	{
		var a = o.UnboxArray();
		// winteamid is read as uint here, whereas baseinformation reads its teamid as int. Each
		// struct follows its own tag type.
		return new roundresult_struct { winteamid = unboxWinTeamId(a[0]), results = BoxerTags.Extend<round_result_character>(unboxResult).Invoke(a[1]), };
	}

	public static object Box(this BoxerTag<roundresult_struct> tag, roundresult_struct x)
	{
		// Keeps winteamid at index 0 and results at index 1, the positions Unbox reads.
		return new object[] { boxWinTeamId(x.winteamid), BoxerTags.Extend<round_result_character>(boxResult).Invoke(x.results), };
	}
}
}
