/*
 * Activates exactly one rank sprite for a battle rank or match grade, picked by the rank's
 * position among its enum's values.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using System;

public class UIBtlPvPRoomRank : GriffonBehaviour
{
    [SerializeField]
    private GameObject[] RankSprite;

	public void UpdateRoomRank( BATTLE_RANK rank )
    {
		// Enum.GetValues yields values in numeric order, so sprite counts the values before the
		// first one not below rank. For the third value that count is 2.
		var sender = Enum.GetValues( typeof( BATTLE_RANK ) ).GetEnumerator();
		uint sprite = 0;
		while ( sender.MoveNext() )
        {
			var count = (BATTLE_RANK)sender.Current;
            if ( rank <= count ) break;
			++sprite;
        }
        UpdateSprite(sprite);
    }
    
    public void UpdateRoomRank( Griffon.mission_protocol.matchgradetype rank )
    {
		var sender = Enum.GetValues( typeof( Griffon.mission_protocol.matchgradetype ) ).GetEnumerator();
		uint sprite = 0;
		while ( sender.MoveNext() )
        {
			var count = (Griffon.mission_protocol.matchgradetype)sender.Current;
            if ( rank <= count ) break;
			++sprite;
        }
        UpdateSprite(sprite);
    }
    
    private void UpdateSprite( uint rankIndex )
    {
        uint index = 0;
        
        // Ranks beyond the array clamp to the last sprite; index 5 with 4 sprites shows sprite 3.
        if ( RankSprite.Length <= rankIndex )
            index = (uint)(RankSprite.Length - 1);
		else
            index = rankIndex;
        
		// Only the chosen sprite is active; all the others are turned off.
		for ( uint i = 0; i < RankSprite.Length; i++ )
            RankSprite[i].SetActive( i == index );
    }
}
