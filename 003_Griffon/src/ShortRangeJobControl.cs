/*
 * Runs a melee job's normal-attack combo through a ConsecutiveControl loaded for the character's
 * model, weapon motion and job, while newly pressed skill buttons fire skills.
 */
using UnityEngine;
using GriffonData;
using Game.UserInput;

public class ShortRangeJobControl : JobControlBase
{
	private ConsecutiveControl m_consCtrl;

    int ModelType;
    int WeaponMotionType;
    int JobType;

	public ShortRangeJobControl() : base() {}

    public override void SetPlayerData(Solleren.Griffon.Network.CharacterInfo playerData)
    {
        // OnStart uses these values to load the combo file, so SetPlayerData has to run before
        // OnStart.
        ModelType = (int)playerData.ModelType();
        WeaponMotionType = (int)playerData.WeaponMotionType();
        JobType = playerData.JobDataID();
    }

	public override void OnStart(GameObject gameObject)
	{
        base.OnStart( gameObject );
		m_consCtrl = new ConsecutiveControl();
        m_consCtrl.LoadAvatarContinuousFile( ModelType, WeaponMotionType, JobType );
		m_consCtrl.Setup( gameObject );
	}

	public override void OnUpdate( GameObject gameObject )
	{
		// The combo control receives the buttons before SaveInput clears m_attacked at the end of
		// this frame.
		m_consCtrl.ActionButton = m_attacked;
        UpdatePressedSkillAttackCancel();
  
        if ( ( GetPushButton() & ACTION_BUTTON.SKILL_MASK ) != 0 )
        {
            FireSkill();
        }
		else if ( m_consCtrl.IsDone() )
		{
            // When a combo finishes, it restarts if normal is still held and no skill is active.
            // Otherwise the character returns to its normal action.
            if ( IsFireContinuationAttack() )
			{
				m_consCtrl.Restart();
			}
			else
			{
                m_stateCtrl.RequestNormalAction();
			}
		}

		m_consCtrl.UpdateState( gameObject, Time.deltaTime );

		SaveInput();

        base.OnUpdate( gameObject );
	}


	/**
	 * @brief 通常の攻撃が継続する場合に選択.
	 */
	private bool IsFireContinuationAttack()
	{
		if ( ( GetPressButton() & ACTION_BUTTON.NORMAL ) != 0 )
		{
            // EXスキルを使用した場合は、通常攻撃に戻してはならない.
            if(m_stateCtrl.m_ActiveState != null && m_stateCtrl.m_ActiveState.StateType == Griffon.ObjectState.OBJECT_STATE.SP_ATK)
            {
                return false;
            }
            return true;
		}

		return false;
	}
}
