/*
 * Fills one row of another user's character list: level, job name and icon, experience within the
 * current level with its gauge, the stat values and, when asked, the face image.
 */
using UnityEngine;

using Solleren.Griffon.Network;
using GriffonData;
using Griffon.Models;

/// <summary>
/// キャラクター一覧の表示データ
/// </summary>
public class UIUserCharacterListItem : UIListItemBase
{
	[SerializeField]
	private UILabel			lvLabel				= null;
	[SerializeField]
	private UILabel			expLabel		= null;
	[SerializeField]
	private UILabel			powerLabel	= null;
	[SerializeField]
	private UILabel			hpLabel			= null;
	[SerializeField]
	private UILabel			atkLabel		= null;
	[SerializeField]
	private UILabel			defLabel		= null;
	[SerializeField]
	private UILabel			matkLabel		= null;
	[SerializeField]
	private UILabel			mdefLabel		= null;
	[SerializeField]
	private UILabel			hitLabel		= null;
	[SerializeField]
	private UILabel			avoidLabel	= null;
	[SerializeField]
	private UILabel			jobLabel		= null;
	[SerializeField]
	private UIJobIcon		jobIcon			= null;
	[SerializeField]
	private ExpGauge		expGauge		= null;
	[SerializeField]
	private UIMemberFace memberFace			= null;

	/// <summary>
	/// 表示データを設定
	/// </summary>
	public void SetInfo(OneUserCharacterInfoModel info, bool needFaceUpdate)
	{
		lvLabel.text = string.Format(StringTableHelper.GetStringData(76, 0/*Lv:{0}*/), info.Level);
		
		jobLabel.text = MemberInfoModel.GetJobName(info.JobCode);
		jobIcon.SetJob(info.JobCode);
		
		// 経験値
		LevelParamInfo param = LevelParamTableHelper.GetLevelParamInfo(info.JobCode, info.Level);
		// Experience is shown relative to the current level: with Experience 1500, totalExp 1200
		// and needExp 500, the label and gauge get 300 of 500.
		var exp = info.Experience - param.totalExp;
		expLabel.text = string.Format(StringTableHelper.GetStringData(76, 2/*経験値 : {0}/{1}*/), exp, param.needExp);
		expGauge.SimpleDisp(exp, param.needExp);

		// パラメータの表示
		powerLabel.text = info.TotalPower.ToString();
		hpLabel.text = info.MaxHp.ToString();
		// The attack label shows Strength, defence shows Vitality, hit shows Dexterity and avoid
		// shows Agility.
		atkLabel.text = info.Strength.ToString();
		defLabel.text = info.Vitality.ToString();
		matkLabel.text = info.MAttack.ToString();
		mdefLabel.text = info.MDefence.ToString();
		hitLabel.text = info.Dexterity.ToString();
		avoidLabel.text = info.Agility.ToString();
		
		// 顔の読みこみ
		if(memberFace != null)
		{
			// Without the flag the face already on the row is kept, which skips reloading when the
			// same user is shown again.
			if(needFaceUpdate)
			{
				memberFace.SetFace(info);
			}
		}
	}
}
