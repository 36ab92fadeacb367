/*
 * Builds a talk NPC from table data looked up by id. The model and action are MobModel and
 * MobAction built from the table's type, category and variation. Every factory returns null when
 * the lookup gave no data. CreateModel serves copies from a cache; on a miss, MakeCachedCharacter
 * builds one full instance, hides it and registers it. MakeCharacter then adds a shadow, loads the
 * action, initialises the battle data and applies the table's position, angle and scale with free
 * rotation enabled.
 */
using UnityEngine;
using Griffon;

/// <summary>
/// Talk NPC キャラクタクラス
/// </summary>
public class TalkNpcCharacter : CharacterBase
{
    public int TalkNpcId { get; set; }
    /// <summary>
    /// Checked for null by every method before use.
    /// </summary>
    private GriffonData.TalkNpcTableData TalkNpcData { get; set; }

    public TalkNpcCharacter(int talk_npc_id)
    {
        TalkNpcId = talk_npc_id;
        TalkNpcData = TalkNpcTableHelper.GetTalkNpcData(TalkNpcId);
    }

    protected override ModelBase CreateCharacterModel()
    {
        if (null == TalkNpcData)
        {
            return null;
        }
        return new MobModel((uint)TalkNpcData.modelType, (uint)TalkNpcData.category, (uint)TalkNpcData.variation);
    }

    protected override ActionBase CreateCharacterAction()
    {
        if (null == TalkNpcData)
        {
            return null;
        }
        return new MobAction((uint)TalkNpcData.modelType, (uint)TalkNpcData.category, (uint)TalkNpcData.variation);
    }

    protected override void SetupBattleObjectComponent(GameObject battleObject)
    {
        Animation animComp = Utility.AddSingleComponent<Animation>(battleObject);
        animComp.cullingType = AnimationCullingType.BasedOnRenderers;
        Utility.AddSingleComponent<MotionController>(battleObject);
        Utility.AddSingleComponent<TalkNpcBattleData>(battleObject);
        Utility.AddSingleComponent<ActionController>(battleObject);
        Utility.AddSingleComponent<ObjectStateController>(battleObject);
        Utility.AddSingleComponent<MoveController>(battleObject);
        Utility.AddSingleComponent<TalkNpcTriggerCollisionComponent>(battleObject);
    }

    //上から陰を落とす形にする
    public override GameObject SetupShadow(GameObject baseModel)
    {
        if (null == TalkNpcData)
        {
            return null;
        }

        float shadow_scale = TalkNpcData.shadowScale;
        // A shadowScale of zero means no shadow at all.
        if (Mathf.Abs(shadow_scale) > float.Epsilon)
        {
            GameObject shadow_object = base.SetupShadow(baseModel);
            if (shadow_object != null)
            {
                // The table value is doubled on the ground plane: shadowScale 0.75 gives 1.5 on x
                // and z, and y stays 1.
                shadow_object.transform.localScale = new Vector3(shadow_scale * 2, 1, shadow_scale * 2);
            }
            return shadow_object;
        }
        return null;
    }

    public override GameObject MakeCharacter()
    {
        if (null == TalkNpcData)
        {
            return null;
        }
        GameObject viewObject = base.MakeCharacter();
        if (viewObject == null)
        {
            return null;
        }

        SetupShadow(viewObject);
        viewObject.SetActive(true);

        // Reuses the action built by MakeCachedCharacter when there is one.
        if (null == m_action)
        {
            m_action = CreateCharacterAction();
        }
        AttachAction(viewObject);
        m_action.LoadAction();

        TalkNpcBattleData battle_data = viewObject.GetComponent<TalkNpcBattleData>();
        battle_data.Initialize( TalkNpcId );

        SetMotionLoader(viewObject, (uint)TalkNpcData.modelType, (uint)TalkNpcData.category, (uint)TalkNpcData.variation);

        ObjectStateController objectStateCtrl = viewObject.GetComponent<ObjectStateController>();
        // Only these three states are registered for the NPC.
        Griffon.ObjectState.OBJECT_STATE[] table_states = 
        {
            Griffon.ObjectState.OBJECT_STATE.IDLE,
            Griffon.ObjectState.OBJECT_STATE.MOVE,
            Griffon.ObjectState.OBJECT_STATE.DRAMA_EMOTION,
        };
        foreach (var each in table_states)
        {
            objectStateCtrl.AddObjectState(each);
        }
        objectStateCtrl.IsFreeRotateMode = true;
        objectStateCtrl.SetFreeRotateSpeed(300.0f);
        viewObject.transform.position = new Vector3(TalkNpcData.posX, TalkNpcData.posY, TalkNpcData.posZ);
        viewObject.transform.rotation = Quaternion.Euler(0, TalkNpcData.angleY, 0);
        viewObject.transform.localScale = new Vector3(TalkNpcData.scaleX, TalkNpcData.scaleY, TalkNpcData.scaleZ);
        // The free-rotate angle starts at the table's facing, matching the rotation set above.
        objectStateCtrl.SetFreeRotateAngle(TalkNpcData.angleY);
        return viewObject;
    }

    protected override UnityEngine.GameObject CreateModel()
    {
        return CreateCachedModel();
    }

    /// <summary>
    /// On a cache miss, one template is built and registered, then the cache is asked again. The
    /// second call can still return null if building the template failed.
    /// </summary>
    private UnityEngine.GameObject CreateCachedModel()
    {
        if (null == m_model)
        {
            m_model = CreateCharacterModel();
        }
        UnityEngine.GameObject model = m_model.MakeModelFromCache();
        if (model != null)
        {
            return model;
        }

        MakeCachedCharacter();
        return m_model.MakeModelFromCache();
    }

    public void MakeCachedCharacter()
    {
        if (null == m_model)
        {
            m_model = CreateCharacterModel();
        }
        // Once a template is cached, later calls return without building another.
        if (m_model.IsCached())
        {
            return;
        }

        GameObject viewObject = m_model.MakeModel();
        if (null == viewObject)
        {
            return;
        }

        SetupBattleObjectComponent(viewObject);
        AttachMotion(viewObject);

        if (null == m_action)
        {
            m_action = CreateCharacterAction();
        }
        AttachAction(viewObject);
        m_action.LoadAction();
        // The template is kept inactive so it is not shown in the scene while it sits in the
        // cache.
        viewObject.SetActive(false);

        m_model.RegisterCache(viewObject);
    }
}
