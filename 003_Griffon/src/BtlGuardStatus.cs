/*
 * Hosts one gauge showing the combined HP of guard targets. Each guard attach notice from the
 * battle UI adds its target to a gauge made from a prefab on the first notice. The result notice
 * hides the gauge, and destroy resets it and unsubscribes.
 */
using UnityEngine;

public class BtlGuardStatus : GriffonBehaviour {

    public UILineUp m_hpLineUp;
    public GameObject m_targetHpPrefab;

    BtlGuardTargetHP targetHp;

    // Use this for initialization
	void Awake () 
    {
        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_attach_guard += notify_attach_guard;
            instance.notify_result_start += notify_result_start;
        }
	}

    //--------------------------------------------------
    void OnDestroy()
    {
        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_attach_guard -= notify_attach_guard;
            instance.notify_result_start -= notify_result_start;
        }

        if( targetHp != null ) {
            targetHp.Reset();
            targetHp = null;
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
	}

    //--------------------------------------------------
    /**
     * Guard設定
     */
    private void notify_attach_guard( BattleData btl_data )
    {
        if( targetHp == null ) {
            // The instance is reparented under this object, then given the prefab's local position
            // and scale so it sits where the prefab was laid out.
            GameObject obj = (GameObject)GameObject.Instantiate( m_targetHpPrefab );
            if( obj != null ) {
                obj.transform.parent = this.gameObject.transform;
                obj.transform.localPosition = m_targetHpPrefab.transform.localPosition;
                obj.transform.localScale = m_targetHpPrefab.transform.localScale;
            } else {
                // If instantiation yields nothing the notice is dropped, and the next one tries
                // again.
                return;
            }
            targetHp = obj.GetComponent<BtlGuardTargetHP>() as BtlGuardTargetHP;
            // Clears the gauge's starting total, so the maximum is built only from targets added
            // after this.
            targetHp.Reset();
        }
        targetHp.AddTarget(btl_data);
    }

    //--------------------------------------------------
    private void UpdateTargetHPLine()
    {
        if( m_hpLineUp != null ) {
            m_hpLineUp.Reposition();
        }
    }

    //--------------------------------------------------
    /*
     * リザルト開始通知
     */
    private void notify_result_start( string result )
    {
        this.gameObject.SetActive( false );
        if( targetHp != null ) {
            // Emptying the target list also stops the per-frame HP sum before the gauge is hidden.
            targetHp.Reset();
            targetHp.gameObject.SetActive(false);
        }
    }
}
