/*
 * オブジェクト制御モード 
 */
public enum OBJECT_CONTROL_TYPE{
	MANUAL = 0,		// ユーザー操作
	MANUAL_STANDBYROOM,//待機部屋でユーザー操作
	REMOTE,			// リモートプレイヤー用遠隔操作
	AI,				// AIで動く
	VIEWER,				// 観覧モード
	REMOTE_AI_INSTALLED = 5,
}
