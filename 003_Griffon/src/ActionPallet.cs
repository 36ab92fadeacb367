/*
 * Drives the battle HUD's skill palette. Once BtlUIMain reports the attached player, it fills the
 * skill buttons from that character's battle data and subscribes to its status events. Immobilize
 * and silence events set or clear bits in a shared FlagControl, and each change pushes the
 * combined result onto every button's Unavailable flag. Two-step object and multiple-skill events
 * swap button icons between the normal and the special variation. Press and release handlers
 * forward to InputControl, and the start of the result screen hides the whole palette.
 */
using UnityEngine;
using Game.UserInput;
using Game;

public class ActionPallet : GriffonBehaviour
{
	public ActionSkillButton[]	m_skillButtons = null;
    // スキルス不可条件のフラグ
    enum SkillUnavailable
    {
        /// <summary>
        /// Each reason is a separate bit, so clearing one leaves the others in force; for example,
        /// ending silence while still immobilized keeps the Immobilized bit set.
        /// </summary>
        Immobilized = 1 << 0,
        Silence     = 1 << 1,
        ObjectState = 1 << 2,
    }
    /// <summary>
    /// Holds the SkillUnavailable bits that are currently on; it is read only through IsActive in
    /// UpdateSkillUnavailable.
    /// </summary>
    FlagControl skillUnavailableFlag = new FlagControl();

    void Awake()
	{
		// attach event forwarding to BtlUIMain
		BtlUIMain ui = MonoInstance<BtlUIMain>.GetInstance() ;
		// The subscriptions made here are removed in OnDestroy, so BtlUIMain stops calling into a
		// destroyed palette.
		if ( ui != null )
        {
            ui.notify_attach_player += this.notify_attach_player ;
            ui.notify_result_start += this.notify_result_start;
		}
	}

    void OnDestroy() 
	{
		BtlUIMain ui = MonoInstance<BtlUIMain>.GetInstance() ;
		if ( ui != null) {
			ui.notify_attach_player -= this.notify_attach_player ;
			ui.notify_result_start -= this.notify_result_start;
		}
    }
	
	void Start ()
	{
	
	}

	void Update ()
	{
		
	}


    // called by BtlUIMain
    void notify_attach_player( BattleData btl_data )
    {
        // Null battle data leaves the buttons and the subscriptions untouched.
        if ( btl_data == null )
        {
            return;
        }

        if ( null != m_skillButtons) {
            // set up skill buttons
            uint index = 0;
            // Button i receives the skill in slot 10 + i; for example, the third button (index 2)
            // gets slot 12. ChangeSpecialSkillIcon and ChangeNormalSkillIcon rely on the same
            // offset when they map a slot back to a button.
            foreach( ActionSkillButton skill_button in m_skillButtons)
            {
                skill_button.Skill = btl_data.GetSkill( 8 + 2 + index );
                ++index;
            }

            // skill unavailable by immobilized

            btl_data.ImmobilizedFlag.OnStart += ( timer ) =>
            {
                skillUnavailableFlag.On( ( int )SkillUnavailable.Immobilized );
                UpdateSkillUnavailable();
            };

            btl_data.ImmobilizedFlag.OnEnd += ( timer ) =>
            {
                skillUnavailableFlag.Off( ( int )SkillUnavailable.Immobilized );
                UpdateSkillUnavailable();
            };

            // skill unavailable by silence
            btl_data.ConditionCtrl.OnSilence += ( isSilence ) =>
            {
                if ( isSilence ) {
                    skillUnavailableFlag.On( ( int )SkillUnavailable.Silence );
                } else {
                    skillUnavailableFlag.Off( ( int )SkillUnavailable.Silence );
                }
                UpdateSkillUnavailable();
            };

            // Icon swaps are wired only when the data is a PlayerBattleData, and the
            // multiple-skill hooks also need its MultipleSkillCtrl.
            PlayerBattleData playerData = btl_data as PlayerBattleData;
            if ( playerData != null )
            {
                playerData.OnAdventTwoStepObject += ChangeSpecialSkillIcon;
                playerData.OnVanishTwoStepObject += ChangeNormalSkillIcon;
                if ( playerData.MultipleSkillCtrl != null )
                {
                    playerData.MultipleSkillCtrl.OnValid += ChangeSpecalSkillIconForMultiple;
                    playerData.MultipleSkillCtrl.OnInvalid += ChangeNormalSkillIconForMultiple;
                }
            }
        }
    }

	void ChangeSpecialSkillIcon(uint slotIndex){
		// Only slots 10 to 13 map to buttons; for example, slot 11 selects m_skillButtons[1], and
		// any other slot is ignored. Variation 1 selects the special icon.
		if(10 <= slotIndex && slotIndex < 14){
			ActionSkillButton actionSkill = m_skillButtons[slotIndex - 10];
			actionSkill.SkillIconVariation = 1;
			actionSkill.UpdateSkillIcon();
		}
	}
	/// <summary>
	/// Variation 0 restores the normal icon, with the same slot range and mapping as the special
	/// swap.
	/// </summary>
	void ChangeNormalSkillIcon(uint slotIndex){
		if(10 <= slotIndex && slotIndex < 14){
			ActionSkillButton actionSkill = m_skillButtons[slotIndex - 10];
			actionSkill.SkillIconVariation = 0;
			actionSkill.UpdateSkillIcon();
		}
	}

	/// <summary>
	/// Returns null when no CharaManager exists; otherwise returns the character that it reports as
	/// SelfObject.
	/// </summary>
	BattleData getControllCharacter(){
		CharaManager chraMgr	= Game.Manager.ManagerBase<CharaManager>.GetInstance();
        if( chraMgr == null ){ return null; }

		return chraMgr.SelfObject;
	}

	/// <summary>
	/// Translates a server skill id into a slot of the controlled character before reusing the
	/// slot-based icon swap, so an id whose slot is outside 10 to 13 changes nothing.
	/// </summary>
	void ChangeSpecalSkillIconForMultiple(uint serverSkillID){
		BattleData controller = getControllCharacter();
        if ( controller != null ){ ChangeSpecialSkillIcon( controller.GetSkillSlotFromServerId( serverSkillID ) ); }
	}
	void ChangeNormalSkillIconForMultiple(uint serverSkillID){
		BattleData controller = getControllCharacter();
        if ( controller != null ){ ChangeNormalSkillIcon( controller.GetSkillSlotFromServerId( serverSkillID ) ); }
	}

    void UpdateSkillUnavailable()
    {
        foreach ( var skillButton in m_skillButtons ){
            // Every button gets the same value, so any active reason locks all skills at once.
            skillButton.Unavailable = skillUnavailableFlag.IsActive();
        }
    }
    
    void notify_result_start( string result )
	{
        // Hides the palette when the result screen starts; the result string is not used.
        gameObject.SetActive( false );
	}

	/// <summary>
	/// Shared by the per-button handlers below; true marks a press and false a release of the same
	/// ACTION_BUTTON.
	/// </summary>
	void PressSkill( Game.UserInput.ACTION_BUTTON button )
	{
        InputControl.GetInstance().SkillAttack( button, true );
    }

    void ReleaseSkill( Game.UserInput.ACTION_BUTTON button )
    {
        InputControl.GetInstance().SkillAttack( button, false );
    }

	/// <summary>
	/// The GameObject argument is ignored; each Press/Release pair differs only in the
	/// ACTION_BUTTON it forwards.
	/// </summary>
	void PressSkill_1( GameObject gameobject )
	{
		PressSkill( ACTION_BUTTON.SKILL1 );
	}

    void ReleaseSkill_1( GameObject gameobject )
    {
        ReleaseSkill( ACTION_BUTTON.SKILL1 );
    }

    void PressSkill_2( GameObject gameobject )
	{
		PressSkill( ACTION_BUTTON.SKILL2 );
	}
      
    void ReleaseSkill_2( GameObject gameobject )
    {
        ReleaseSkill( ACTION_BUTTON.SKILL2 );
    }

    void PressSkill_3( GameObject gameobject )
	{
		PressSkill( ACTION_BUTTON.SKILL3 );
	}

    void ReleaseSkill_3( GameObject gameobject )
    {
        ReleaseSkill( ACTION_BUTTON.SKILL3 );
    }

    void PressSkill_4( GameObject gameobject )
	{
		PressSkill( ACTION_BUTTON.SKILL4 );
	}

    void ReleaseSkill_4( GameObject gameobject )
    {
        ReleaseSkill( ACTION_BUTTON.SKILL4 );
    }

    /// <summary>
    /// The normal attack goes through NormalAttack instead of SkillAttack, with the same
    /// press/release flag.
    /// </summary>
    void Action_AtkPress( GameObject gameobject )
	{
        InputControl.GetInstance().NormalAttack( true );
	}

    void Action_AtkRelease( GameObject gameobject )
    {
        InputControl.GetInstance().NormalAttack( false );
    }

	void OnOpenPreset( GameObject gameobject )
	{
        MonoInstance<BtlUIMain>.GetInstance().OpenPresetChatList(true);
	}
}
