/*
 * Reads job rows from the database and derives the weapon motion type and the default equipment
 * code per slot, with 0 as the fallback whenever the job row or slot is missing.
 */
using Solleren.Griffon.Network;
using GriffonData;

public static class JobTableHelper
{
	/// <summary>
	/// 職業テーブル情報取得
	/// </summary>
    public static JobData GetJobData(JOB job)
    {
        JobData data_value = null;
        GriffonDatabase db_data = DatabaseAsset.GetInstance().Database;
        // Null is returned when the job has no row; the two helpers below depend on this to pick
        // their fallbacks.
        bool ret = db_data.JobTable.TryGetValue(job, out data_value);
        if (ret)
        {
            return data_value;
        }
        return null;
    }

    /// <summary>
    /// モーション種別を取得(該当なければ"0"になる)
    /// </summary>
    public static WEAPON_MOTION_TYPE GetMotionType(JOB job)
    {
        var job_data = JobTableHelper.GetJobData(job);
		return job_data != null ? job_data.WeaponMotionType : (WEAPON_MOTION_TYPE)0;
    }
    /// <summary>
    /// デフォルト装備アイテムコードを取得する.
    /// </summary>
    public static int GetDefaultEquipItemCode(JOB job, EQUIPPED_POSITION pos)
    {
        var jobData = GetJobData(job);
        if (jobData != null)
        {
            // Only the five slots listed here have defaults; any other position falls through to 0
            // like a missing job.
            switch (pos)
            {
                case EQUIPPED_POSITION.WEAPON_RIGHT:
                    return jobData.DefaultEquipWeaponRight;
                case EQUIPPED_POSITION.WEAPON_LEFT:
                    return jobData.DefaultEquipWeaponLeft;
                case EQUIPPED_POSITION.HEAD:
                    return jobData.DefaultEquipHead;
                case EQUIPPED_POSITION.BODY:
                    return jobData.DefaultEquipBody;
                case EQUIPPED_POSITION.LEG:
                    return jobData.DefaultEquipLeg;
            }
        }
        return 0;
    }
}
