/*
 * Abstract base for player characters built from a PlayerModelData. Subclasses assign modelData,
 * and the model, action and motion-loader factories all read it. SetupBattleObjectComponent
 * attaches the battle-side components through Utility.AddSingleComponent. ResetPlayerModel rebinds
 * motions after a model change: it builds a new PlayerMotionLoader, attaches the controller to the
 * action controller, reloads all motions and reinitialises the material colour control when one
 * exists.
 */
using Solleren.Griffon.Network;
using GriffonData;
using Griffon;
using UnityEngine;
using Game.NewResources;

/// <summary>
/// プレイヤーキャラクタクラス
/// </summary>
public abstract class PlayerCharacter : CharacterBase
{
    protected PlayerCharacter()
    {
    }

    /// <summary>
    /// Must be assigned before CreateCharacterModel, CreateCharacterAction or SetMotionLoader run,
    /// since each reads it.
    /// </summary>
    protected PlayerModelData modelData { get; set; }

    protected override ModelBase CreateCharacterModel()
    {
        return new PlayerModel(modelData);
    }

    protected override ActionBase CreateCharacterAction()
    {
        return new PlayerAction(modelData);
    }


    public override GameObject MakeCharacter()
    {
        return new GameObject("PlayerObject");
    }

    /// <summary>
    /// OnStart binds the action to the controller before LoadAction loads it.
    /// </summary>
    protected void SetupAction(ActionController actionCtrl )
    {
        ActionBase action = CreateCharacterAction();
        action.OnStart( actionCtrl );
        action.LoadAction();
    }

    protected PlayerModelLoader AttachModelLoader(GameObject playerObject)
    {        
        PlayerModelLoader loader = Utility.AddSingleComponent<PlayerModelLoader>(playerObject);
        return loader;
    }

    protected override void SetupBattleObjectComponent(GameObject battleObject)
    {
        Utility.AddSingleComponent<PlayerBattleData>(battleObject);
        Utility.AddSingleComponent<DamageController>(battleObject);
        Utility.AddSingleComponent<ActionController>(battleObject);
        Utility.AddSingleComponent<ObjectStateController>(battleObject);
        Utility.AddSingleComponent<ConditionController>(battleObject);
        Utility.AddSingleComponent<MoveController>(battleObject);
        Utility.AddSingleComponent<BushStateController>(battleObject);
        Utility.AddSingleComponent<SkillSelfConditionController>(battleObject);
        Utility.AddSingleComponent<ChatInputEffectSwitcher>(battleObject);
    }

    protected void SetMotionLoader(GameObject gameObject)
    {
        MotionController motionCtrl = Utility.AddSingleComponent<MotionController>(gameObject);
        motionCtrl.motionLoader = MakeMotionLoader(modelData);
    }
    
    public void ResetPlayerModel(BattleData battleData, MotionController motionCtrl)
    {
        ResetPlayerModel(battleData, modelData, motionCtrl);
    }

    /// <summary>
    /// Uses the model type and category from modelData; the static form lets callers without an
    /// instance build the same loader.
    /// </summary>
    protected static IMotionLoader MakeMotionLoader(PlayerModelData modelData)
    {
        return new PlayerMotionLoader((uint)modelData.ModelType(), modelData.ModelCategory());
    }
        
    public static void ResetPlayerModel(BattleData battleData, PlayerModelData modelData, MotionController motionCtrl)
    {
        // The loader is replaced before the controller is attached and the motions are reloaded.
        motionCtrl.motionLoader = MakeMotionLoader(modelData);
        battleData.ActionCtrl.AttachMotionController(motionCtrl);
        battleData.LoadAllMotion();
        // MaterialColorControl is optional and skipped when null.
        if (battleData.MaterialColorControl != null)
            battleData.MaterialColorControl.Initialize();
    }
}
