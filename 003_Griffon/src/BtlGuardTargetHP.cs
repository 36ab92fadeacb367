/*
 * Gauge that totals the HP of several battle targets. AddTarget collects targets and sums their
 * max HP, and every frame the current HP of all targets is summed and pushed to the base gauge.
 */
using UnityEngine;
using System.Collections.Generic;

public class BtlGuardTargetHP : BtlHPGauge 
{
    public UILineUpItem m_listItem;

    List<BattleData> m_targetList = new List<BattleData>();

    float m_totalHP = 1.0f;

    //--------------------------------------------------
	override public void Awake() {
        base.Awake();
	}
    
    //--------------------------------------------------
    void OnDestroy()
    {
        Reset();
    }
	
	//--------------------------------------------------
	override public void Update () 
    {
        UpdateHP();
        UpdateGauge();
	}

    //--------------------------------------------------
    void UpdateHP()
    {
        float totalHP = 0.0f;
        foreach (BattleData target in m_targetList) {
            if( target != null ) {
                totalHP += target.NowHp;
            }
        }

        // The gauge changes only when the sum changes, and a drop blinks. Targets with max 500 and
        // 300 give a max of 800; if current HP falls from 800 to 700, the bar moves and blinks.
        if( NextValue != totalHP ) {
            bool blink = (totalHP < NextValue);

            MaxValue = Mathf.Max( m_totalHP, 1.0f );
            NextValue = totalHP;

            if( blink ) {
                BlinkOn();
            }
        }
    }

    public void SetIndex( int index ) {
        // Stored one-based, so index 0 becomes list index 1.
        index += 1;
        if( m_listItem != null ) {
            m_listItem.m_listIndex = index;
        }
    }

    //--------------------------------------------------
    public void AddTarget( List<BattleData> list ) {
        if( list == null ) {
            return;
        }
        foreach (BattleData btl_data in list) {
            AddTarget( btl_data );
        }
    }
    public void AddTarget( BattleData battle_data ) {

        if( battle_data == null ) {
            return;
        }

        m_targetList.Add( battle_data );
        // Null entries are ignored, so they add nothing to the max.
        m_totalHP += battle_data.MaxHp;
    }
    public void Reset()
    {
        m_targetList.Clear();
        // Both the list and the max total start over, so the next AddTarget calls rebuild them.
        m_totalHP = 0;
    }
    
}
