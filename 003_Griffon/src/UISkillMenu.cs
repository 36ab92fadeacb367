/*
 * Skill menu window whose buttons go to skill setting, open passive skill setting or return home.
 */
using UnityEngine;

// スキルメニュー
public class UISkillMenu : WindowBase
{

	// スキル設定ボタン
	private void OnClickSkillSetting()
	{		
		GameMainObject.GoToSkillSetting();
		Close();
	}
	
	// パッシブスキル設定ボタン
	private void OnClickPassiveSkill()
	{
		// The passive window opens in the creation callback, while this menu closes right away.
		WindowManager.PerformedToCreateAndWindow((PassiveSkillSetting window) => {
				window.Open();
			},
			Window.WindowIndex.PassiveSkillSetting);
		Close();
	}

	//戻るボタン
	void OnClickBackButton()
	{
		GameMainObject.GoToHomeTop();
		//後にスキルメニュー系ウィンドウを開いた時にロード直すため、以下ウィンドウを破棄
		WindowManager.Delete(Window.WindowIndex.SkillSetting);
		WindowManager.Delete(Window.WindowIndex.PassiveSkillList);
		WindowManager.Delete(Window.WindowIndex.PassiveSkillSetting);
	}
}
