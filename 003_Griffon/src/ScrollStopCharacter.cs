/*
 * Character whose model type, category and variation all derive from one modelID. The type is
 * fixed at 300, the category is 9000 + modelID / 100 and the variation is modelID % 100, so
 * modelID 1234 gives category 9012 and variation 34. MakeCharacter adds a MotionController, a
 * motion loader and an action to the base character, and no battle components are attached.
 */
using UnityEngine;

/// <summary>
/// ScrollStopキャラクタクラス
/// </summary>
public class ScrollStopCharacter : CharacterBase
{
    public ScrollStopCharacter(int _modelID)
    {
        this.modelID = _modelID;
    }


    /// <summary>
    /// The derived properties are recomputed on every read, so changing modelID affects any model
    /// or action created afterwards.
    /// </summary>
    public int modelID { get; set; }
    private int modelType { get { return GetModelType(); } }
    private int modelCategory { get { return GetModelCategory(modelID); } }
    private int modelVariation { get { return GetModelVariation(modelID); } }


    protected override ModelBase CreateCharacterModel()
    {
        return new ScrollStopModel(modelType, modelCategory, modelVariation);
    }

    protected override ActionBase CreateCharacterAction()
    {
        return new ScrollStopAction(modelType, modelCategory, modelVariation);
    }



    //=======================================================================
    //=============================      Func      ==================================
    //=======================================================================

    public static int GetModelType()
    {
        return 300;
    }

    /// <summary>
    /// Integer division drops the last two digits: modelID 1234 gives 9012, and modelID 5 gives
    /// 9000.
    /// </summary>
    public static int GetModelCategory(int modelID)
    {
        // Viewerで話すと　ScrollStopのカテゴリIDは9000から
        return 9000 + modelID / 100;
    }

    /// <summary>
    /// Keeps the last two digits, so each category holds at most 100 variations, 0 to 99.
    /// </summary>
    public static int GetModelVariation(int modelID)
    {
        return modelID % 100;
    }



    //=======================================================================
    //=============================     Override     ==================================
    //=======================================================================

    public override GameObject MakeCharacter()
    {
        GameObject viewObject = base.MakeCharacter();
        if(viewObject == null)
        {
            return null;
        }

        viewObject.AddComponent<MotionController>();
        SetMotionLoader(viewObject, (uint)modelType, (uint)modelCategory, (uint)modelVariation);

        // A new action is always created here, replacing any earlier m_action.
        m_action = CreateCharacterAction();
        AttachAction(viewObject);
        m_action.LoadAction();
        
        return viewObject;
    }

    /// <summary>
    /// Left empty, so scroll-stop characters get no battle components.
    /// </summary>
    protected override void SetupBattleObjectComponent(GameObject battleObject)
    {
    }
}
