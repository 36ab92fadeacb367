/*
 * PreviewModelData adds setters and getters for gender and job, plus a slot and a name, to
 * PlayerModelData. PreviewPlayerCharacter builds a "PlayerObject", attaches a PlayerModelLoader
 * and steps its load inside its own coroutine. When the model is built, it assigns a player motion
 * loader and plays the FREE motion immediately. It then reports the object and the controller
 * through onLoadEnd and removes the loader.
 */
using Solleren.Griffon.Network;
using GriffonData;
using System;
using UnityEngine;
using System.Collections;
using Game.NewResources;

/// <summary>
/// プレビュープレイヤー
/// </summary>
public class PreviewModelData : PlayerModelData
{
    public int slot;
    public string name;

    public PreviewModelData()
    {
    }
    
    public void SetGender(GENDER gender)
    {
        this.gender = gender;
    }
    
    public void SetJob(JOB job)
    {
        this.job = job;
    }

    public GENDER GenderType()
    {
        return gender;
    }

    public JOB JobType()
    {
        return job;
    }
}


public class PreviewPlayerCharacter : PlayerCharacter
{
    /// <summary>
    /// Loads only the common actions, without any player-specific ones.
    /// </summary>
    private class PreviewAction : ActionBase
    {
        public PreviewAction()
        {
        }

        public override void LoadAction()
        {
            LoadCommonAction();
        }
    }

    private bool isHeadEquipmenInvisible;

    public PreviewPlayerCharacter(PreviewModelData _previewModelData)
    {
        modelData = _previewModelData;
    }

    protected override ActionBase CreateCharacterAction()
    {
        return new PreviewPlayerCharacter.PreviewAction();
    }

    private GameObject _makeCharacter()
    {
        return base.MakeCharacter();
    }
    
    public IEnumerator MakePlayerCharacter(uint objectID, Action<GameObject, MotionController> onLoadEnd)
    {
        GameObject viewObject = _makeCharacter();

        PlayerModelLoader loader = AttachModelLoader(viewObject);
        MotionController motionCtrl = null;

        // This callback runs only when the model was built. Otherwise motionCtrl stays null, and
        // onLoadEnd receives null.
        IEnumerator waitLoading = loader.MakeModelViaEmptyForLoadSync(objectID, modelData,    (_motionCtrl) =>
        {
            motionCtrl = _motionCtrl;

            motionCtrl.motionLoader = PlayerCharacter.MakeMotionLoader(modelData);
            motionCtrl.RegisterMotion(MOTION_ID.FREE);
            motionCtrl.InstantPlayMotion(MOTION_ID.FREE);
        });
        while (waitLoading.MoveNext())
        {
            yield return null;
        }
        
        onLoadEnd(viewObject, motionCtrl);
        
        // MakeModelViaEmptyForLoadSync does not destroy the loader itself, so it is removed here.
        UnityEngine.Object.Destroy(loader);
    }
}
