/*
 * Fills one learnable passive skill row with the skill's name, left empty when its code has no
 * table entry, and its level text.
 */
using Solleren.Griffon.Network;
using Griffon;
using GriffonData;
using UnityEngine;


public class LearningPassiveSkillItem : MonoBehaviour
{
    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private UILabel levelLabel;


    public void SetParam(PassiveSkillLearningParam param)
    {
        PassiveSkillData passiveData = PassiveSkillTableHelper.GetPassiveSkillData(param.passiveSkillCode);

		nameLabel.text = passiveData != null ? PassiveSkillTableHelper.GetPassiveSkillParam(passiveData).name : string.Empty;

		string strFormat;
		// Equal begin and end levels pick one format string and differing levels pick another;
		// both are given the begin and end level.
		if(param.beginLevel == param.endLevel)
		{
	    	strFormat = StringTableHelper.GetStringData(65, 201);
		}
		else
		{
	    	strFormat = StringTableHelper.GetStringData(65, 202);
		}

        levelLabel.text = string.Format(strFormat, param.beginLevel, param.endLevel);
    }
}
