/*
 * Looks up gacha rows by id or by position, and resolves a row's lineup through
 * LotteryLineupTableHelper. Position searches return the first row in table order that is within
 * its active period, has count 1, and either has no event job or an event job equal to the
 * selected job; the variants differ only in the extra payment item condition.
 */
using System.Linq;
using Solleren.Griffon.Network;
using GriffonData;
using System.Collections.Generic;

public static class LotteryTableHelper
{
	public static int ConvJobGachaID(JOB job)
	{
		// E.g. a job with enum value 3 gives gacha id 300.
		return 100 * (int)job;
	}

	public static int ConvJobCategoryToGachaID(JOB_CATEGORY job)
	{
		// E.g. a category with enum value 2 gives 20000.
		return 10000 * (int)job;
	}

	/// <summary>
	/// ガチャマスター情報取得
	/// </summary>
    public static LotteryData GetLotteryData(int data_id)
    {
        LotteryData data_value = null;
        bool ret = DatabaseAsset.GetInstance().Database.LotteryTable.TryGetValue(data_id, out data_value);
        if (ret)
        {
            return data_value;
        }
        return null;
    }

    /// <summary>
    /// 指定したポジションのデータを取得する
    /// </summary>
    public static LotteryData GetLotteryDataFromPosition(LOTTERY_POSITION position, JOB select_job, bool exclude_cp)
    {
        var table = DatabaseAsset.GetInstance().Database.LotteryTable;
        if (exclude_cp)
        {
            // With exclude_cp set, rows whose paymentStackedItemCode is 0 are skipped as well.
            return table.FirstOrDefault(arg => arg.lotteryPosition == position &&
                                      IsActive(arg) &&
                                      arg.count == 1 &&
                                      ((arg.eventJobCode != null && arg.eventJobCode.Value == select_job) || (arg.eventJobCode == null)) &&
                                      arg.paymentStackedItemCode != 0);
        }
        else
        {
            return table.FirstOrDefault(arg => arg.lotteryPosition == position &&
                                      IsActive(arg) &&
                                      arg.count == 1 &&
                                      ((arg.eventJobCode != null && arg.eventJobCode.Value == select_job) || (arg.eventJobCode == null)));
        }
    }

    /// <summary>
    /// 指定したポジション・消費アイテムに一致するデータを取得する
    /// </summary>
    public static LotteryData GetLotteryDataFromPositionAndStackedItemCode(LOTTERY_POSITION position,JOB select_job, int target_stacked_item_code)
    {
        var table = DatabaseAsset.GetInstance().Database.LotteryTable;
        // Requires the row's paymentStackedItemCode to equal the given code exactly; passing 0
        // matches only rows whose code is 0.
        return table.FirstOrDefault(
            arg => arg.lotteryPosition == position && IsActive(arg) && arg.count == 1 &&
                   ((arg.eventJobCode != null && arg.eventJobCode.Value == select_job) || (arg.eventJobCode == null)) &&
                   target_stacked_item_code == arg.paymentStackedItemCode
        );
    }

    /// <summary>
	/// 指定したガチャ抽選テーブルIDに対応するガチャ抽選ラインナップを取得する
    /// </summary>
    public static List<LotteryLineupData> GetLotteryLineup(int data_id)
    {
        LotteryData lottery_data = GetLotteryData(data_id);
        if (lottery_data == null)
        {
            return null;
        }
        // The lineup is keyed by the row's masterLotteryLineupCode, not by the lottery id itself.
        return LotteryLineupTableHelper.GetLineupData(lottery_data.masterLotteryLineupCode);
    }
    /// <summary>
    /// アクティブかどうか
    /// </summary>
    private static bool IsActive(LotteryData data)
    {
        // Both bounds are optional and compared with local time; a row is active from beginAt
        // through endAt inclusive, since equality fails neither check.
        if (data.beginAt != null && System.DateTime.Now < data.beginAt)
        {
            return false;
        }

        if (data.endAt != null && data.endAt < System.DateTime.Now)
        {
            return false;
        }

        return true;
    }
}
