/*
 * Builds a destructible battle object. The base builds the object, then actions are attached and
 * loaded, MobBattleData is initialized as DestructionObject, the motion loader is set, the object
 * is named, and three states are registered. CreateModel keeps the first fully set-up object as an
 * inactive cache template and returns Instantiate copies of it.
 */
using UnityEngine;

public class BattleObjectCharacter : DestructionObjectCharacter
{
    public BattleObjectCharacter(ref Griffon.mission_protocol.npcinformation ni)
    {
        buildData = new BuildDesctuctionObjectData(ref ni);
    }

    public BattleObjectCharacter(GriffonData.MOB_DATA mobData)
    {
        buildData = new BuildDesctuctionObjectData(mobData);
    }

    public override GameObject MakeCharacter()
    {
        GameObject battleObject = base.MakeCharacter();

        // After a cache miss, CreateModel has set m_action, and this check reuses it.
        if (m_action == null)
        {
            m_action = CreateCharacterAction();
        }

        AttachAction(battleObject);

        m_action.LoadAction();
        
        MobBattleData battleData = battleObject.GetComponent<MobBattleData>();

        // Must come before the naming step, which reads battleData.ObjectID.
        battleData.Initialize(ObjectType.DestructionObject, buildData.mobData, ref buildData.ni);

        SetMotionLoader(battleObject, buildData.mobData.modelType, buildData.mobData.modelCategory, buildData.mobData.variation);

        // ObjectID 12 with mob id 3 gives "Object(12) : MobID(3)".
        battleObject.name = string.Format("Object({0:d}) : MobID({1:d})",
                                          battleData.ObjectID,
                                          buildData.mobData.id);

        ObjectStateController stateCtrl = battleObject.GetComponent<ObjectStateController>();

        Griffon.ObjectState.OBJECT_STATE[] states = {
			Griffon.ObjectState.OBJECT_STATE.IDLE,
			Griffon.ObjectState.OBJECT_STATE.DAMAGE,
			Griffon.ObjectState.OBJECT_STATE.DEAD,
		};
        foreach (Griffon.ObjectState.OBJECT_STATE state in states)
        {
            stateCtrl.AddObjectState(state);
        }

        return battleObject;
    }

    protected override GameObject CreateModel()
    {
        GameObject cacheObject = m_model.MakeModelFromCache();
        if (cacheObject != null)
        {
            return cacheObject;
        }

        cacheObject = m_model.MakeModel();

        //バトルオブジェクトのコンポーネントセット
        SetupBattleObjectComponent(cacheObject);

        //モーションコントローラをアタッチ
        AttachMotion(cacheObject);

        // Replaces m_action with the template's action, which MakeCharacter then reuses.
        m_action = CreateCharacterAction();
        AttachAction(cacheObject);
        m_action.LoadAction();

        cacheObject.SetActive(false);

        //キャッシュに記録
        m_model.RegisterCache(cacheObject);

        // A cache miss also returns a copy, not the registered template.
        return GameObject.Instantiate(cacheObject) as GameObject;
    }
}
