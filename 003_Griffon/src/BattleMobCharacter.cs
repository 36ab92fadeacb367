/*
 * Builds a battle mob from a shared model cache. MakeCharacter activates the copy, attaches and
 * loads actions, then sets up MobBattleData, the motion loader, a hit collider, optional forced
 * super armor, fifteen object states, white blink and scale. MakeCachedCharacter builds the
 * inactive template once and can be called ahead of time; CreateCachedModel then always returns an
 * object from the cache.
 */
using UnityEngine;

public class BattleMobCharacter : MobCharacter {

	/// <summary>
	/// Builds without mob data; SetMobData supplies the buildData that MakeCharacter reads.
	/// </summary>
	public BattleMobCharacter(){}

	public BattleMobCharacter( ref Griffon.mission_protocol.npcinformation ni ){
		buildData = new BuildMobData( ref ni );
	}
	
	public BattleMobCharacter( GriffonData.MOB_DATA mobData ){
        SetMobData(mobData);
	}

    public void SetMobData(GriffonData.MOB_DATA mobData)
    {
        buildData = new BuildMobData(mobData);
    }

	public override GameObject MakeCharacter (){
		GameObject root = base.MakeCharacter ();

		if( null == root ){
			return null;
		}

        base.SetupShadow(root);

        root.SetActive(true);

        // Set already if MakeCachedCharacter built the template on this instance; otherwise a new
        // action is made here.
        if (m_action == null)
        {
            m_action = CreateCharacterAction();
        }

        //アクションは子要素が動けば良いので、親でアクションさせる
        AttachAction(root);

        //アクションデータのロード
        m_action.LoadAction();

        //バトルデータ初期化
        MobBattleData battleData = root.GetComponent<MobBattleData>();

        // Initialize runs before AddHitCollider, which takes this battleData.
        battleData.Initialize(ObjectType.Mob, buildData.mobData, ref buildData.ni);

        SetMotionLoader(root, buildData.mobData.modelType, buildData.mobData.modelCategory, buildData.mobData.variation);

        AddHitCollider(root, battleData);

		//常時スーパーアーマー
		if( MobTableHelper.IsForceSuperArmor( buildData.mobData ) )
		{
			ConditionController ctrl = root.GetComponent<ConditionController>();
			ctrl.LocalRequestActivate( ConditionAction.SUPER_ARMOR );
		}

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
			Griffon.ObjectState.OBJECT_STATE.DEAD_BLOWOFF,
			Griffon.ObjectState.OBJECT_STATE.SP_ATK,
			Griffon.ObjectState.OBJECT_STATE.SP_ATK_REMOTE,
			Griffon.ObjectState.OBJECT_STATE.ADVENT,
			Griffon.ObjectState.OBJECT_STATE.REACTION,
			Griffon.ObjectState.OBJECT_STATE.FEAR,
			Griffon.ObjectState.OBJECT_STATE.IMMOBILIZED,
		};
		foreach(Griffon.ObjectState.OBJECT_STATE state in states)
		{
			stateCtrl.AddObjectState( state );
		}
		// Stores the blink component on battleData so it can be reached there.
		battleData.MaterialColorControl = root.AddComponent<MaterialWhiteBlink>();

		//モデルサイズの調整
        root.transform.localScale = Vector3.one * buildData.mobData.modelScale;

		return root;
	}

	protected override GameObject CreateModel(){
		return CreateCachedModel();
	}

	/// <summary>
	/// Creates m_model lazily. On a miss, it builds and registers the template, then looks in the
	/// cache again, so even the first call returns a cached copy rather than the template.
	/// </summary>
	private GameObject CreateCachedModel(){
		//AIプレビュー対応
		if (m_model == null) {
			m_model = CreateCharacterModel ();
		}
		
		GameObject cachedObject = m_model.MakeModelFromCache ();
		if (cachedObject != null) {
			//キャッシュ済みのモデルを返す
			return cachedObject;
		}
		MakeCachedCharacter();
		// If the template could not be built, nothing was registered, and this second lookup is
		// what gets returned.
		return m_model.MakeModelFromCache();
	}
	
	private void SetupBattleMob( GameObject battleMobObject ){
	}

    public void MakeCachedCharacter(){
  
		//AIプレビュー対応
		if( m_model == null ){
			m_model = CreateCharacterModel ();
		}
		// This early return prevents a second template when prebuilding is followed by
		// MakeCharacter.
		if( m_model.IsCached () ){
			return;
		}
        GameObject base_model = m_model.MakeModel();

        if (null == base_model)
        {
            return;
        }

        //バトルオブジェクトのコンポーネントセット
        SetupBattleObjectComponent(base_model);
        
        //モーションコントローラをアタッチ
        AttachMotion(base_model);
        
        if (m_action == null)
        {
            m_action = CreateCharacterAction();
        }
        AttachAction(base_model);
        m_action.LoadAction();

        // The template is kept inactive in the cache, and MakeCharacter activates each copy.
        base_model.SetActive(false);
        //キャッシュに記録
        m_model.RegisterCache(base_model);
	}
}
