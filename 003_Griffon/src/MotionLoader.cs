/*
 * Turns a motion id into a resource path and loads the AnimationClip through the ResourcesManager
 * singleton. A Default wrap mode is replaced with ClampForever so the clip holds its last frame.
 * MotionLoader builds all-in-one paths from type and category and passes the variation to the load
 * call. PlayerMotionLoader tries the player's own category first and falls back to category 0.
 */
using UnityEngine;

public class MotionLoader : IMotionLoader
{
    protected uint modelType;
    protected uint modelCategory;
    protected uint modelVariation;

    public MotionLoader(uint _modelType, uint _modelCategory , uint _modelVariation)
    {
        modelType = _modelType;
        modelCategory = _modelCategory;
        modelVariation = _modelVariation;
    }   
    
    private string GetMotionPath(uint motionID)
    {        
        return Game.NewResources.ResourcesManager.AllInOneMotionPath(modelType, modelCategory, motionID);
    }
    
    public AnimationClip LoadMotion(uint motionID)
    {
        return LoadMotion(GetMotionPath(motionID));
    }
    
    protected AnimationClip LoadMotion(string path)
    {
        AnimationClip motion = SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadAllInOneAnimationClip(path, modelVariation);
        // Clips that already set a wrap mode keep it; only Default is overridden.
        if(motion != null && motion.wrapMode == WrapMode.Default)
        {
            motion.wrapMode = WrapMode.ClampForever;
        }
        return motion;
    }
}


public class PlayerMotionLoader : IMotionLoader
{
    protected uint modelType;
    protected uint modelCategory;
   
    public PlayerMotionLoader(uint _modelType, uint _modelCategory)
    {
        modelType = _modelType;
        modelCategory = _modelCategory;
    }


    /// <summary>
    /// The parameter shadows the field, so the caller chooses the category. LoadMotion uses this to
    /// try the fallback category.
    /// </summary>
    protected string GetMotionPath(uint modelCategory , uint motionID)
    {
        return Game.NewResources.ResourcesManager.PlayerMotionPath(modelType , modelCategory , motionID);
    }

    public AnimationClip LoadMotion(uint motionID)
    {
        AnimationClip ret = LoadMotion(GetMotionPath(modelCategory , motionID));
        
        if(ret == null)
        {
            // Used only when the category-specific clip loads as null. If both loads fail, null is
            // returned.
            ret = LoadMotion(GetMotionPath(0, motionID));
        }//meshだけ後から変更する可能性があるので例外シートも見に行く
        
        return ret;
    }

    private AnimationClip LoadMotion(string path)
    {
        AnimationClip motion = SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadPlayerAnimationClip(path);
        if (motion != null && motion.wrapMode == WrapMode.Default)
        {
            motion.wrapMode = WrapMode.ClampForever;
        }
        return motion;
    }
}
