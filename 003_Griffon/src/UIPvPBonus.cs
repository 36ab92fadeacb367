/*
 * Closes the PvP bonus banner as soon as a user info change reports PvPBuffable false. It listens
 * only while enabled.
 */
using UnityEngine;

using Griffon;
using Griffon.Models;

/// <summary>
/// PvPボーナスタイム.
/// </summary>
public class UIPvPBonus : WindowBase
{
    private void OnEnable()
	{
		UserInfoModel model = UserInfoModel.Get();
		model.OnChange += this.OnChangeUserInfo;
    }

    protected override void OnDisable()
    {
        base.OnDisable();

		UserInfoModel model = UserInfoModel.Get();
		model.OnChange -= this.OnChangeUserInfo;
    }
	
	private void OnChangeUserInfo(UserInfoModel model){
		if(!model.PvPBuffable){
			Close();
		}
	}
}
