/*
 * Builds a sprite name for a job icon from a job value and applies it to one sprite. Per-instance
 * flags choose the naming scheme: category icons (small or large), special icons or plain job
 * icons. The static name builders can also be called without an instance.
 */
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;

/// <summary>
/// ジョブのアイコン
/// </summary>
[AddComponentMenu("Griffon/UI/Other/JobIcon")]
public class UIJobIcon : GriffonBehaviour
{
	/// <summary>
	/// アイコン
	/// </summary>
	[SerializeField]
	UISprite icon;

	/// <summary>
	/// ジョブカテゴリ
	/// </summary>
	[SerializeField]
	bool isJobCategory;

	/// <summary>
	/// spジョブの場合
	/// </summary>
	[SerializeField]
	bool isSpIcon;

	/// <summary>
	/// 小さいスプライトを
	/// </summary>
	[SerializeField]
	bool isSmallIcon = true;

	/// <summary>
	/// ジョブIDによるアイコンの設定
	/// </summary>
	/// <param name="job"></param>
	public void SetJob(JOB? job)
	{
		// isJobCategory is checked before isSpIcon, and isSmallIcon only matters for category
		// icons.
		if(isJobCategory)
		{
			if(isSmallIcon)
			{
				icon.spriteName = GetSmallJobCategorySpriteName(job);
			}
			else 
			{
				icon.spriteName = GetLargeJobCategorySpriteName(job);
			}
		}
		else if(isSpIcon)
		{
			icon.spriteName = GetSpJobSpriteName(job);
		}
		else 
		{
			icon.spriteName = GetJobSpriteName(job);
		}
	}

	/// <summary>
	/// ジョブアイコンのスプライト名取得
	/// </summary>
	/// <param name="job">ジョブのID</param>
	/// <returns></returns>
	public static string GetJobSpriteName(JOB? job)
	{
		// A null job becomes id 0. The id is zero-padded to three digits, so job 7 gives "job007"
		// and job 123 gives "job123".
		int id = job.HasValue ? (int)job.Value : 0;
		return string.Format("job{0:D3}",id);
	}

	/// <summary>
	/// spジョブアイコンのスプライト名取得
	/// </summary>
	/// <param name="job">ジョブのID</param>
	/// <returns></returns>
	public static string GetSpJobSpriteName(JOB? job)
	{
		int id = job.HasValue ? (int)job.Value : 0;
		return string.Format("job{0:D3}_sp",id);
	}
	/// <summary>
	/// ジョブカテゴリアイコンのスプライト名取得
	/// </summary>
	/// <param name="job">ジョブのカテゴリID</param>
	/// <returns></returns>
	public static string GetSmallJobCategorySpriteName(JOB? job)
	{
		// Unlike the plain and special names, a null job gives an empty sprite name here.
		if(job == null) return string.Empty;

		var modifyJob = GetJobCategory( (JOB)job);
		return "basejob" + ((int)modifyJob) + "_s";
	}
	
	/// <summary>
	/// ジョブカテゴリアイコンのスプライト名取得
	/// </summary>
	/// <param name="job">ジョブのカテゴリID</param>
	/// <returns></returns>
	public static string GetLargeJobCategorySpriteName(JOB? job)
	{
		if(job == null) return string.Empty;

		var modifyJob = GetJobCategory( (JOB)job);
		return "basejob" + ((int)modifyJob) + "_l";
	}

	/// <summary>
	/// Maps any job in the swords, magic swords or lancer category onto that category's base job
	/// value, so every job in those categories shares one icon. Jobs in other categories keep their
	/// own value.
	/// </summary>
	private static JOB GetJobCategory(JOB job)
	{
		var jobCategory = job.JobCategory();

		switch(jobCategory)
		{
		case JOB_CATEGORY.SWORDS:
			return JOB.SWORDS;
		case JOB_CATEGORY.MAGICSWORDS:
			return JOB.MAGIC_SWORDS;
		case JOB_CATEGORY.LANCER:
			return JOB.LANCER;
		}

		return job;
	}


}
