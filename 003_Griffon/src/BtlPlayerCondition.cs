/*
 * Condition icon list for the player character. It follows the battle UI's player attach notice by
 * passing the new character to SetTarget, and after the base cleanup on destroy it stops
 * listening.
 */
using UnityEngine;

public class BtlPlayerCondition : ConditionIconList
{
    //--------------------------------------------------
    /*
     * 初期化
     */
    void Awake () {
        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_attach_player += notify_attach_player;
        }
	}
	
    //--------------------------------------------------
    /*
     * 破棄処理
     */
    public override void OnDestroy()
    {
        base.OnDestroy();

        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_attach_player -= notify_attach_player;
        }
    }

    //--------------------------------------------------
    /*
     * プレイヤーキャラクター設定通知
     */
    private void notify_attach_player( BattleData btl_data )
    {
        SetTarget(btl_data);
    }
}
