/*
 * Builds a centipede as a new root object holding a main body and a chain of segment objects. The
 * main body gets actions, MobBattleData, a motion loader, a hit collider, optional forced super
 * armor, three states, blink and scale, and is then parented under the root. Segments are built
 * from two reused AllInOneCharacter builders, and their count depends on the current HP ratio.
 * CreateModel keeps the first fully set-up body as an inactive cache template and returns copies
 * of it.
 */
using UnityEngine;

public class BattleCentipedeCharacter : MobCharacter {

	/// <summary>
	/// 関節の腕わり上限値
	/// </summary>
	private const float ArthromereLimitAngle = 10.0f;

	public BattleCentipedeCharacter( ref Griffon.mission_protocol.npcinformation ni ){
		buildData = new BuildMobData( ref ni );
	}
	
	public BattleCentipedeCharacter( GriffonData.MOB_DATA mobData ){
		buildData = new BuildMobData( mobData );
	}
		
	protected override ActionBase CreateCharacterAction (){
		//ムカデ用のアクションを作る
		return new CentipedeAction( buildData.mobData );
	}

	public override GameObject MakeCharacter ()
	{
        GameObject root = new GameObject("CentipedeRoot");
		GameObject main_body = base.MakeCharacter();
		//ムカデは生成時にアクティブにしておく
		main_body.SetActive (true);

        base.SetupShadow(main_body);
        
        // On a cache miss, CreateModel has already set m_action to the template's action, and this
        // check reuses it instead of making another.
        if (m_action == null)
        {
            m_action = CreateCharacterAction();
        }

        //アクションは子要素が動けば良いので、親でアクションさせる
        AttachAction(main_body);

        //アクションデータのロード
        m_action.LoadAction();

		//バトルデータ初期化
		MobBattleData battleData = main_body.GetComponent<MobBattleData>();

		// Initialize runs before AddHitCollider, which takes this battleData.
		battleData.Initialize( ObjectType.Mob, buildData.mobData, ref buildData.ni );

		SetMotionLoader(main_body,buildData.mobData.modelType, buildData.mobData.modelCategory, buildData.mobData.variation );

		AddHitCollider(main_body,battleData);

		//常時スーパーアーマー
		if( MobTableHelper.IsForceSuperArmor( buildData.mobData ) )
		{
			ConditionController conditionCtrl = main_body.GetComponent<ConditionController>();
			conditionCtrl.LocalRequestActivate( ConditionAction.SUPER_ARMOR );
		}

		//状態登録
		ObjectStateController stateCtrl = main_body.GetComponent<ObjectStateController>();

		Griffon.ObjectState.OBJECT_STATE[] states = {
			Griffon.ObjectState.OBJECT_STATE.RUNDOWN,
			Griffon.ObjectState.OBJECT_STATE.DEAD,
			Griffon.ObjectState.OBJECT_STATE.SP_ATK_REMOTE,
		};
		foreach(Griffon.ObjectState.OBJECT_STATE state in states)
		{
			stateCtrl.AddObjectState(state);
		}

		main_body.AddComponent<MaterialWhiteBlink>();

		//モデルサイズの調整
		main_body.transform.localScale = Vector3.one * buildData.mobData.modelScale;
        
		//モデルをルートの子に設定
		main_body.transform.parent = root.transform;

        //ムカデコントローラを生成
        CentipedeController ctrl = main_body.AddComponent<CentipedeController>();
        ctrl.SetRootObject(root);
        ctrl.MainBody = main_body;

        // Each MakeCharacter call on these builders produces a new object, so the same two
        // builders serve every segment.
        AllInOneCharacter hind_leg_arthromere = new AllInOneCharacter(200, 104, 0);
        AllInOneCharacter centipede_tail_end = new AllInOneCharacter(200, 105, 0);

        ctrl.SetMainBody(main_body, 3.2f, 0f);

		// Casting to float keeps the ratio fractional: NowHp 50 of MaxHp 100 passes 0.5.
		int arthromereCount = CentipedeController.GetArtgromereNumber( (float)battleData.NowHp / (float)battleData.MaxHp );
		// The loop stops at whichever is smaller, the HP-based count or the maximum.
		for (int i = 0; i < CentipedeController.MaxArthromereCount && i < arthromereCount; ++i)
		{
			// The tail piece is used only at index MaxArthromereCount - 1. With fewer segments
			// than the maximum, every segment is a leg piece and no tail is attached.
			if (i == CentipedeController.MaxArthromereCount - 1)
			{//末端は短くする
				GameObject arthromere = centipede_tail_end.MakeCharacter();
				arthromere.transform.parent = root.transform;
				ctrl.AddArthromere(arthromere, 0,0.0f);
			}
			else
			{
				GameObject arthromere = hind_leg_arthromere.MakeCharacter();
				arthromere.transform.parent = root.transform;
				// Leg segments pass spacing 1.55 and ArthromereLimitAngle, while the tail above
				// passes zeros.
				ctrl.AddArthromere(arthromere, 1.55f, ArthromereLimitAngle);
			}
		}
		// ムカデのコライダーは無効化
		if(main_body.collider != null)
		{
			// Runs after AddHitCollider, so only the body's own collider is switched off.
			main_body.collider.enabled = false;
		}
		// Returns the main body, not the root; the root stays reachable as its parent.
		return main_body;
	}
	
	protected override GameObject CreateModel ()
	{
		GameObject cacheObject = m_model.MakeModelFromCache();
		if( cacheObject != null ){
			//コピー版を返す
			return cacheObject;
		}
		//無い場合は作る（毎回モデル生成して、ActionLoader回さずにすむ
		cacheObject = m_model.MakeModel ();
		
		//バトルオブジェクトのコンポーネントセット
		SetupBattleObjectComponent(cacheObject);
		
		//モーションコントローラをアタッチ
		AttachMotion(cacheObject);
		
		// m_action now holds the template's action, which MakeCharacter later reuses.
		m_action = CreateCharacterAction();
		AttachAction(cacheObject);
		m_action.LoadAction();

		// The template is stored inactive and copies start inactive too, which is why
		// MakeCharacter activates the body.
		cacheObject.SetActive ( false);
		//キャッシュに記録
		m_model.RegisterCache (cacheObject);
		
		//コピー版を返す
		return GameObject.Instantiate (cacheObject) as GameObject;
	}
}
