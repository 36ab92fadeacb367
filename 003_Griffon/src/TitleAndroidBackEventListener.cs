/*
 * Handles the Android back button on the title screen by asking for confirmation in an OK/Cancel
 * dialog and quitting the application only when OK is chosen.
 */
using UnityEngine;

public class TitleAndroidBackEventListener : UIAndroidBackEventListener {
	// TITLE.TXT(100.106) 確認しますか？
	// UserManual.txt(100.10) OK
	// UserManual.txt(100.11) やめる
	public override void OnBackButtonAction() {
		CommonDialog.Open_CustomOKCancel(
			StringTableHelper.GetStringData(100u, 106u),
			Application.Quit,
			null,
			StringTableHelper.GetStringData(100u, 10u),	// UserManual.txt (100.10)
			StringTableHelper.GetStringData(100u, 11u));	// UserManual.txt (100.11)
	}
}
