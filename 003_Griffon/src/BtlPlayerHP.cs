/*
 * Player HP gauge with a number label. The battle UI's player attach notice sets the target, which
 * also sets the job icon. Each frame the target's current and max HP feed the base gauge and the
 * label, and the label switches to a warning or danger version on the same thresholds as the bar.
 * Result start hides the object.
 */
using UnityEngine;
using Solleren.Griffon.Network;

public class BtlPlayerHP : BtlHPGauge
{
    [SerializeField]
    private UILabel m_nowNumberLabel;
    [SerializeField]
    private UILabel m_warningNumberLabel;
    [SerializeField]
    private UILabel m_dangerNumberLabel;

    [SerializeField]
    private UIJobIcon baseJobIcon;

    UILabel m_numberLabelKeep;

    BattleData m_target;
    public BattleData Target
    {
        get { return m_target; }
        set { 
            m_target = value;
            // A null target clears the job icon with a null job.
            baseJobIcon.SetJob(m_target != null ? (JOB?)m_target.Job : null);
        }
    }
    //--------------------------------------------------
    /*
     * 初期化
     */
    override public void Awake() {
        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_attach_player += notify_attach_player;
            instance.notify_result_start += notify_result_start;
        }

        base.Awake();

        //警告用の数値は大きさ変更に合わせて変更する必要が出てきたので場所もわかりやすくした
        m_numberLabelKeep = m_nowNumberLabel;
        if( m_warningNumberLabel != null ) {
            m_warningNumberLabel.enabled = false;
        }
        if( m_dangerNumberLabel != null ) {
            m_dangerNumberLabel.enabled = false;
        }
	}

    private void ChangeNumberLabel( UILabel change_label ) {
        if( m_nowNumberLabel == change_label ) {
            return;
        }
        m_nowNumberLabel.enabled = false;
        // The text carries over, so the new label shows the same number at once.
        change_label.text = m_nowNumberLabel.text;
        m_nowNumberLabel = change_label;
        m_nowNumberLabel.enabled = true;
    }

    //--------------------------------------------------
    /*
     * 破棄
     */
    void OnDestroy()
    {
        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_attach_player -= notify_attach_player;
            instance.notify_result_start -= notify_result_start;
        }
    }
	
    //--------------------------------------------------
    /*
     * 更新
     */
	override public void Update () 
    {
        UpdateHP();
        UpdateGauge();
	}

    protected override void OnUpdateGauge() {
        // The base runs first, so the bar sprite and the label switch on the same ratio checks.
        base.OnUpdateGauge();
        if( m_dangerNumberLabel != null && IsDangerStatus() ) {
            ChangeNumberLabel( m_dangerNumberLabel );
        }else
        if( m_warningNumberLabel != null && IsWarningStatus() ) {
            ChangeNumberLabel( m_warningNumberLabel );
        }else {
            ChangeNumberLabel( m_numberLabelKeep );
        }
    }

    //--------------------------------------------------
    void UpdateHP()
    {
        // With no player attached, the gauge and label keep their last values.
        if( m_target == null ) {
            return;
        }

        float maxHP = m_target.MaxHp;
        float nowHP = m_target.NowHp;

        // Compared before NextValue is overwritten, so any HP loss since the last frame blinks.
        bool blink = (nowHP < NextValue);
 
        MaxValue = maxHP;
        NextValue = nowHP;
        
        if( m_nowNumberLabel != null ) {
            // Truncated to an integer, so 12.9 shows 12.
            m_nowNumberLabel.text = ((int)nowHP).ToString();
        }

        if( blink ) {
            BlinkOn();
        }
    }

    //--------------------------------------------------
    /*
     * プレイヤーキャラクター設定通知
     */
    private void notify_attach_player( BattleData btl_data )
    {
        Target = btl_data;
    }

    //--------------------------------------------------
    /*
     * リザルト開始通知
     */
    private void notify_result_start( string result )
    {
        this.gameObject.SetActive( false );
    }
}
