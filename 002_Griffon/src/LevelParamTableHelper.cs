/*
 * Looks up per-job level parameter data from the database, either the whole job entry, its
 * parameter list, or one level's row, returning null when the job or level is missing.
 */
using System;
using Solleren.Griffon.Network;
using GriffonData;
using System.Collections.Generic;
using System.Linq;
                           
public static class LevelParamTableHelper
{
    public static void SetMaxLevel(this JobInfo jobInfo, int level)
    {
        // The max level only rises: a level below the current MaxLevel is ignored.
        jobInfo.MaxLevel = Math.Max(jobInfo.MaxLevel, level);
    }

    public static JobInfo GetJobLevelInfo(JOB job)
    {
        var db = DatabaseAsset.GetInstance().Database;
        JobInfo data;
        if (!db.LevelParamTable.TryGetValue(job, out data))
        {
            return null;
        }

        return data;
    }

    public static List<LevelParamInfo> GetJobLevelTable(JOB job)
    {
        var db = DatabaseAsset.GetInstance().Database;
        JobInfo data;
        if (!db.LevelParamTable.TryGetValue(job, out data))
        {
            return null;
        }

        return data.Params;
    }
    
    public static LevelParamInfo GetLevelParamInfo(JOB job, int level)
    {
        var job_info = GetJobLevelInfo(job);
        if (null == job_info)
        {
            return null;
        }
        // Matches the level field exactly rather than using the position in Params.
        return job_info.Params.FirstOrDefault(info => info.level == level); // 該当なしなら null
    }

}
