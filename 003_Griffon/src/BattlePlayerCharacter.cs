/*
 * Builds a player battle object from either a CharacterInfo or a protocol playerinformation; a
 * flag records which one was given. The root gets a shadow, battle components, an action setup,
 * initialized PlayerBattleData, a hit collider, common and job-specific states, and blink. A
 * PlayerModelLoader then makes the model, and its callback hands the motion controller to
 * ResetPlayerModel. The root is returned without waiting on that callback.
 */
using UnityEngine;
using Solleren.Griffon.Network;

public class BattlePlayerCharacter : PlayerCharacter {

	//大部分の条件でモデルデータの流用を可能にするため、playerInfoは別途保存しておくこととする
	private Solleren.Griffon.Network.CharacterInfo playerData;
	private Griffon.mission_protocol.playerinformation m_playerInfo;
    /// <summary>
    /// Selects the Initialize overload and the name source; it is true only for the
    /// playerinformation constructor.
    /// </summary>
    private bool m_isUsePlayerInfo;
	
	public BattlePlayerCharacter(Solleren.Griffon.Network.CharacterInfo _playerData){
		playerData = _playerData;
		m_isUsePlayerInfo = false;
        modelData = new PlayerModelData(playerData);
	}

	public BattlePlayerCharacter( ref Griffon.mission_protocol.playerinformation playerInfo ){
		m_playerInfo = playerInfo;
        m_isUsePlayerInfo = true;

        modelData = new PlayerModelData(m_playerInfo);
	}

	public GameObject MakePlayerCharacter(uint objectID, bool isJoin){

        GameObject root = base.MakeCharacter();
        base.SetupShadow(root);
		SetupBattleObjectComponent (root);

        PlayerBattleData battleData = root.GetComponent<PlayerBattleData>();
        
        SetupAction (battleData.ActionCtrl);

		//バトルデータ初期化
        if( m_isUsePlayerInfo ){
            // Uses the same source that modelData was built from in the constructor.
            battleData.Initialize(ObjectType.Player, m_playerInfo);
        }else{
            battleData.Initialize(ObjectType.Player, playerData);
        }
        AddHitCollider(root, battleData);

		// Uses the network info's object ID when present; built from CharacterInfo, it uses the
		// objectID parameter.
		root.name = m_isUsePlayerInfo ? "Player_" + m_playerInfo.objectid : "Player_" + objectID;

		//状態登録
		ObjectStateController stateCtrl = root.GetComponent<ObjectStateController>();
		Griffon.ObjectState.OBJECT_STATE[] states = {
			Griffon.ObjectState.OBJECT_STATE.IDLE,
			Griffon.ObjectState.OBJECT_STATE.MOVE,
			Griffon.ObjectState.OBJECT_STATE.MOVE_REMOTE,
			Griffon.ObjectState.OBJECT_STATE.FAINT,
			Griffon.ObjectState.OBJECT_STATE.STATIONARY,
			Griffon.ObjectState.OBJECT_STATE.KNOCKBACK,
			Griffon.ObjectState.OBJECT_STATE.BLOWOFF,
			Griffon.ObjectState.OBJECT_STATE.DEAD,
			Griffon.ObjectState.OBJECT_STATE.NML_ATK,
			Griffon.ObjectState.OBJECT_STATE.SP_ATK,
			Griffon.ObjectState.OBJECT_STATE.SP_ATK_REMOTE,
			Griffon.ObjectState.OBJECT_STATE.RESURRECTION,
			Griffon.ObjectState.OBJECT_STATE.CLUTCHED,
			Griffon.ObjectState.OBJECT_STATE.SWALLOWED,
			Griffon.ObjectState.OBJECT_STATE.FEAR,
			Griffon.ObjectState.OBJECT_STATE.STONE,
			Griffon.ObjectState.OBJECT_STATE.IMMOBILIZED,
		};
		foreach(Griffon.ObjectState.OBJECT_STATE state in states)
		{
			stateCtrl.AddObjectState( state );
		}

        // Non-ranger jobs get DASH. RANGER gets RAPID and RAPID_REMOTE, matching PlayerAction
        // loading ACT_DASH or ACT_CHARGE on the same test.
        if (battleData.JobCategory != JOB_CATEGORY.RANGER)
        {
            stateCtrl.AddObjectState(Griffon.ObjectState.OBJECT_STATE.DASH);
        }
        else
        {
            stateCtrl.AddObjectState(Griffon.ObjectState.OBJECT_STATE.RAPID);
            stateCtrl.AddObjectState(Griffon.ObjectState.OBJECT_STATE.RAPID_REMOTE);
        }

		battleData.MaterialColorControl = root.AddComponent<MaterialWhiteBlink>();


        //モデルをアタッチ
        PlayerModelLoader modelLoader = AttachModelLoader(root);

        // A joining player goes through a blank model, otherwise an empty one. Both paths use the
        // same objectID, modelData and callback.
        if (isJoin)
        {
            modelLoader.RequestMakeModelViaBlankModel(objectID, modelData, (motionCtrl) =>
            {
                base.ResetPlayerModel(battleData, motionCtrl);
            });
        }
        else
        {
            modelLoader.MakeModelViaEmpty(objectID, modelData, (motionCtrl) =>
            {
                base.ResetPlayerModel(battleData, motionCtrl);
            });
        }
		
		return root;
	}
}
