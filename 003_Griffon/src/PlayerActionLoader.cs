/*
 * Parses every player action file, common files included, into one local list instead of an
 * ActionController. Three queries read that list: common motions by action ID, motions for given
 * skills, and all motions.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerActionLoader : PlayerAction
{
    List<ActionData> m_actionList = new List<ActionData>();

    public PlayerActionLoader( PlayerModelData modelData )
        :base( modelData )
    {
    }

    //共通モーションのリストを取得
    public List<uint> GetPlayerCommonMotions()
    {
        List<uint> motions = new List<uint>();
        foreach ( ActionData data in m_actionList )
        {
            // Action ID 150 is counted as common; 200 and above is not.
            if ( data.actionID < 200 )
            {//actionIDが200未満をコモンとして抽出
                motions.Add( (uint)data.motionID );
            }
        }
        return motions;
    }

    //スキルIDが示すスキルのアニメーションのリストを取得
    //skillidsにはボタン順にスキルidが入っていることとする
    public List<uint> GetPlayerSkillMotions( List<uint> skillids )
    {
        List<uint> motions = new List<uint>();
        foreach ( uint skillid in skillids )
        {
			// Zero entries keep their button slot but add no motions.
			if ( skillid == 0 )
			{//0はスキル未設定
				continue;
			}

            //スキルは２桁ずつ
            GriffonData.SKILL_DATA data = SkillTableHelper.GetSkillData( skillid / 100, ( int )( skillid % 100 ) );
            if ( data == null )
            {
                // An unknown skill is logged and skipped, and the rest still load.
                Logger.Error("Skill not found : " + skillid);
                continue;
            }

            foreach ( GriffonData.SKILL_ACTION_DATA skillAction in data.skillActions )
            {
				// Find takes the first matching row, so each skill action adds at most one motion,
				// and one with no loaded row adds none.
				ActionData actionData = m_actionList.Find( (obj) => obj.actionID == skillAction.actionId );
                if ( actionData == null )
                {
                    continue;
                }
                motions.Add( (uint)actionData.motionID );
            }
        }
        return motions;
    }
    
    public List<uint> GetPlayerAllMotions()
    {
        List<uint> motions = new List<uint>();
        foreach ( ActionData data in m_actionList )
        {
            motions.Add( (uint)data.motionID );
        }
        return motions;
    }

    public override void LoadActionFile( string actionPath )
    {
        ActionDataLoader loader = new ActionDataLoader();
        loader.LoadCSVActionObject( actionPath, m_actionList );
    }
}
