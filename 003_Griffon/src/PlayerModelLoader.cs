/*
 * Component on a player object that loads a character asset bundle, builds a PlayerModel under its
 * own transform and hands the model's MotionController to a callback.
 * RequestMakeModelViaBlankModel shows a blank placeholder while loading and swaps it out.
 * MakeModelViaEmpty runs the load as its own coroutine, while MakeModelViaEmptyForLoadSync lets
 * the caller step it. isLoading marks a load in progress and IsLoadOK reports success. The bundle
 * is unloaded right after the model is built.
 */
using Griffon;
using System;
using System.Collections;
using UnityEngine;
using Game.NewResources;

/// <summary>
/// プレイヤーモデル読み込みコンポーネント
/// </summary>
public class PlayerModelLoader : MonoBehaviour
{
    private GameObject blankModel;
    /// <summary>
    /// True from the start of a load until it ends, whether it succeeds or fails.
    /// </summary>
    private bool isLoading;

    /// <summary>
    /// Reset to false when a load starts and set true only after the model is built and the
    /// callback has run.
    /// </summary>
    public bool IsLoadOK { get; private set; }

    public void RequestMakeModelViaBlankModel(uint objectID, PlayerModelData modelData, Action<MotionController> onLoadMotion)
    {
        // A request made during a load is ignored and its callback is never called.
        if (isLoading)
        {
            return;
        }

        IsLoadOK = false;
        isLoading = true;

        blankModel = MakeBlankModel();
        LinkCharacter(blankModel);

        StartCoroutine(SingletonClass<ResourcesManager>.GetInstance().characterDataloader.LoadCharacterAssetBundle(objectID, modelData, (bool success) =>
        {
            // Unity's overloaded equality makes a destroyed object compare equal to null, so this
            // stops work after the owner is gone.
            if (gameObject == null)
            {
                return;
            }

            // On failure the blank model stays in place, IsLoadOK stays false and the component
            // remains, so a new request can be made.
            if (!success)
            {
                isLoading = false;
                return;
            }

            GameObject playerModel = MakePlayerModel(modelData);
            LinkCharacter(playerModel);
            LoadMotion(playerModel, onLoadMotion);

            // The model has already been instantiated from the bundle, so the bundle can be
            // released.
            SingletonClass<ResourcesManager>.GetInstance().characterDataloader.UnloadCharacterAssetBundle(objectID);

            Destroy(blankModel);
            blankModel = null;

            IsLoadOK = true;
            isLoading = false;

            // Removes only this loader component once it has done its job; the game object and
            // model remain.
            Destroy(this);
        }));
    }

    /// <summary>
    /// Steps the load inside the caller's coroutine instead of starting a new one, then waits until
    /// the load has ended; IsLoadOK tells whether the model was built.
    /// </summary>
    public IEnumerator MakeModelViaEmptyForLoadSync(uint assetObjectID, PlayerModelData modelData, Action<MotionController> OnMake)
    {
        if (isLoading)
        {
            yield break;
        }

        // The inner enumerator is stepped by hand, one frame per step, so the load runs inside the
        // caller's coroutine.
        IEnumerator waitLoading = _MakeModelViaEmpty(assetObjectID, modelData, OnMake);
        while (waitLoading.MoveNext())
        {
            yield return null;
        }

        while (isLoading)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Has no isLoading guard. The component is destroyed after OnMake, which runs only when the
    /// model was built.
    /// </summary>
    public void MakeModelViaEmpty(uint assetObjectID, PlayerModelData modelData, Action<MotionController> OnMake)
    {
        StartCoroutine(_MakeModelViaEmpty(assetObjectID, modelData, (motionCtrl) =>
        {
            OnMake(motionCtrl);
            Destroy(this);
        }));
    }

    private IEnumerator _MakeModelViaEmpty(uint objectID, PlayerModelData modelData, Action<MotionController> onLoadMotion)
    {
        IsLoadOK = false;
        isLoading = true;

        // Captured by the load callback, because an iterator cannot take out parameters.
        bool error = false;
        IEnumerator waitAssetBundle = SingletonClass<ResourcesManager>.GetInstance().characterDataloader.LoadCharacterAssetBundle(objectID, modelData, (bool success) =>
        {
            error = !success;
        });
        while (waitAssetBundle.MoveNext())
        {
            yield return null;
        }

        // Skips building if the bundle failed or the owner was destroyed while loading; isLoading
        // is still cleared below.
        if (!error && gameObject != null)
        {
            GameObject playerModel = MakePlayerModel(modelData);
            LinkCharacter(playerModel);
            LoadMotion(playerModel, onLoadMotion);

            SingletonClass<ResourcesManager>.GetInstance().characterDataloader.UnloadCharacterAssetBundle(objectID);

            IsLoadOK = true;
        }
        isLoading = false;
    }

    private void SetupComponent(GameObject modelObject)
    {
        Animation animComp = Utility.AddSingleComponent<Animation>(modelObject);
        Utility.AddSingleComponent<MotionController>(modelObject);
        // BasedOnRenderers makes Unity stop animating while the renderers are not visible.
        animComp.cullingType = AnimationCullingType.BasedOnRenderers;
    }

    /// <summary>
    /// Returns null and logs an error when the blank prefab cannot be loaded.
    /// </summary>
    public GameObject MakeBlankModel()
    {
        UnityEngine.Object blankPrefab = SingletonClass<ResourcesManager>.GetInstance().LoadBlankPlayer();
        if (blankPrefab == null)
        {
            Logger.Error("blank model not found");
            return null;
        }

        GameObject blank = UnityEngine.Object.Instantiate(blankPrefab) as GameObject;
        blank.name = "BlankPlayer";
        SetupComponent(blank);
        return blank;
    }

    private GameObject MakePlayerModel(PlayerModelData modelData)
    {
        PlayerModel model = new PlayerModel(modelData);
        GameObject modelObject = model.MakeModel();
        SetupComponent(modelObject);
        return modelObject;
    }

    /// <summary>
    /// Parents the model under this object and resets its local transform, so it sits at the
    /// owner's origin with unit scale and no rotation.
    /// </summary>
    private void LinkCharacter(GameObject modelObject)
    {
        Transform modelTransform = modelObject.transform;
        modelTransform.parent = gameObject.transform;
        modelTransform.localPosition = Vector3.zero;
        modelTransform.localScale = Vector3.one;
        modelTransform.localRotation = Quaternion.identity;
    }

    private void LoadMotion(GameObject modelObject, Action<MotionController> onLoadMotion)
    {
        // Reads the MotionController that SetupComponent added to the model.
        MotionController motionCtrl = modelObject.GetComponent<MotionController>();
        onLoadMotion(motionCtrl);
    }
}
