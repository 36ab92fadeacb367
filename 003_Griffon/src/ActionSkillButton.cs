/*
 * One skill slot on the palette. Assigning Skill refreshes the icon and hands the skill's normal
 * and Ex parts to their two gauges. Each frame the slot's state is recomputed, tinted and used to
 * lock the button. Unavailable, which the palette sets, overrides the skill's own state with
 * NonActive.
 */
using UnityEngine;
using GriffonData;

public class ActionSkillButton : GriffonBehaviour {
	[SerializeField] ActionSkillGauge NormalGauge;
	[SerializeField] ActionSkillGauge ExGauge;
	[SerializeField] GameButton m_button;
	[SerializeField] UISprite	m_iconSprite;
	[SerializeField] UISkillIcon	m_skillIcon;
	BattleSkillParam m_skill;
	BattleSkillParam.SkillSlotState? lastState;
	[SerializeField] Color NonActiveSkillColor = Color.gray;
	[SerializeField] Color ActiveNormalSkillColor = Color.blue;
	[SerializeField] Color ActiveExSkillColor = Color.red;
    public int SkillIconVariation { get; set; }      // 通常は0、スキルアドベントは1。アドベント固有スキルはこの値でどの位置にあるか判断する。

    // 利用不可条件
    public bool Unavailable { get; set; }

	public BattleSkillParam Skill {
		get {
			return m_skill;
		}
		// Assigning null also clears both gauges and hides the button through UpdateSkillIcon.
		set {
			m_skill = value;
			UpdateSkillIcon();
			if ( value != null ) {
				NormalGauge.SetSkill( value.NormalSkill);
				ExGauge.SetSkill( value.ExSkill);
			} else {
				NormalGauge.SetSkill( null );
				ExGauge.SetSkill( null);
			}
		}
	}

	void Update()
	{
		UpdateSkill();
	}

	void UpdateSkill()
	{
		if ( m_skill == null ){ return; }
		BattleSkillParam.SkillSlotState currentState = m_skill.NowState;
        if ( Unavailable )
        {
            // スキルスが不可ならこの状態に
            currentState = BattleSkillParam.SkillSlotState.NonActive; 
        }
		if ( lastState != currentState ) {
			SetSkillIconState( currentState );
        }

        // The lock is reapplied every frame, so the button stays locked for as long as the state
        // is NonActive, whether that comes from the skill itself or from Unavailable.
        if ( null != m_button ) m_button.SetButtonLock( currentState == BattleSkillParam.SkillSlotState.NonActive );
		

	}

	/// <summary>
	/// Public so the palette can redraw after changing SkillIconVariation; the icon id comes from
	/// the skill's data, and the variation picks which image of that id is shown.
	/// </summary>
	public void UpdateSkillIcon()
	{
		if( m_button != null ){ m_button.gameObject.SetActive(m_skill != null); }
        if ( null != m_skillIcon )
        {
            // スキルアイコンをGameDataから探して描画する
            if ( null != m_skill )
            {
                m_skillIcon.SetSkillIconID( m_skill.GetSkillData().icon_id, SkillIconVariation );
            }
            else
            {
                // スキルがアサインされていないので０
                m_skillIcon.SetSkillIconID(0, 0);
            }
        }
	}

	void SetSkillIconState( BattleSkillParam.SkillSlotState state )
	{
		// Gray stays in place for any state that the switch does not list.
		Color stateColor = Color.gray;
        switch ( state )
        {
			case BattleSkillParam.SkillSlotState.NonActive:
				stateColor = NonActiveSkillColor;
            break;
			case BattleSkillParam.SkillSlotState.ActiveNormal:
				stateColor = ActiveNormalSkillColor;
			break;
			case BattleSkillParam.SkillSlotState.ActiveEx:
				stateColor = ActiveExSkillColor;
				break;
        }
		m_iconSprite.color = stateColor;
	}
}
