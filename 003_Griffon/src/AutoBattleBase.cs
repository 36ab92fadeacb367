/*
 * Base for automatic battle AI. Awake builds a four-child priority selector: stuck recovery,
 * approaching and attacking a found enemy, attacking a breakable object found along a direction,
 * and a fallback move along negative X. Start restores the running-node ID saved in a private
 * parameter, then schedules UpdateBehaviourTree every 0.25 seconds. Each tick does nothing while
 * dead, disabled or paused. During SP_ATK it resets the tree and stores 0. Otherwise it updates
 * the tree and stores the running-node ID again. Subclasses supply only the attack distance range.
 */
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 自動化AIの基底クラス
/// </summary>

public abstract class AutoBattleBase : AIBase
{
	//-------------------------------------------------------
	// メンバ変数
	//-------------------------------------------------------

	private PrioritySelectorNode	m_rootBehaviour;					// 行動ツリーのルートにあたるビヘイビア
	/// <summary>
	/// This slot, with sub-index 0, carries the running-node ID between UpdateBehaviourTree and
	/// Start.
	/// </summary>
	private int ACT_STATE_PRIVATE_PARAM_INDEX = 1;

	//-------------------------------------------------------
	// 仮想関数
	//-------------------------------------------------------

	protected abstract float GetMinAttackDist();
	protected abstract float GetMaxAttackDist();

	//-------------------------------------------------------
	// public関数
	//-------------------------------------------------------

	/// <summary>
	///  MonoBehaviour.Awake()のオーバーライド。
	///  コンポーネントが持つフィールドの初期化に使用する。
	/// </summary>
	protected override void Awake()
	{
		// The base Awake runs first because m_defaultWaitAI is used right after it.
		base.Awake();

		//-------------------------------------------------------
		// プレイヤーのAIのビヘイビア構築
		//-------------------------------------------------------

		// 待ちモードの設定
		// ちなみにデフォルトはIDLE状態
		m_defaultWaitAI.SetWaitingObjectState(Griffon.ObjectState.OBJECT_STATE.NONE);


		// 左方移動
		var dirMove = new AIDirectionalMove(new Vector3(-1f, 0f, 0f), float.PositiveInfinity);

		// そのほか行動ノードへの優先度（上から順に）
		var stuckBehaviour = new RandomMoveStuckBehaviour(this);
		stuckBehaviour.SetStuckTime(2.0f);

		// The capacity of 4 must match the SetChildNode calls below; adding a behaviour means
		// raising it.
		m_rootBehaviour = new PrioritySelectorNode(4);
		m_rootBehaviour.SetChildNode(0, stuckBehaviour);							// スタック
		m_rootBehaviour.SetChildNode(1, CreateAttackMobSequence());					// 「近くの敵を攻撃」シーケンス
		m_rootBehaviour.SetChildNode(2, CreateAttackObjectOnTheRightBehaviour());	// 「右方の壊せるオブジェクトを攻撃」シーケンス
		m_rootBehaviour.SetChildNode(3, new ActionBehaviour(this, dirMove));		// 左方行進


		// This runs in Awake, before Start passes a stored running-node ID to the tree. That
		// stored value is the RunningActionNodeID written by UpdateBehaviourTree.
		m_rootBehaviour.InitializeID(0);
	}


	/// <summary>
	///  MonoBehaviour.Start()のオーバーライド。
	///  最初のUpdateが呼ばれる直前に一回だけ呼ばれる。
	/// </summary>
	public override void Start()
	{
		base.Start();

		// This reads the value the last tick wrote, which is 0 after an SP_ATK reset.
		int runningActionNodeID = GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX,0);
		m_rootBehaviour.CheckAndSetRunningNode((uint)runningActionNodeID);

		// 0.25秒周期で行動ツリー更新
		InvokeRepeating("UpdateBehaviourTree", 0.25f, 0.25f);

	}


	/// <summary>
	///  死んだときに呼ばれる関数。
	/// </summary>
	public override void OnDead()
	{
		base.OnDead();

		// Resetting on death keeps the tree from carrying a running node into the next life.
		m_rootBehaviour.Init();
	}


	//-------------------------------------------------------
	// private関数
	//-------------------------------------------------------

	/// <summary>
	///  0.25秒周期で行動ツリーを更新する関数。
	/// 現在の行動状態によって次の行動を制御する。
	/// </summary>
	private void UpdateBehaviourTree()
	{
		// AI停止中もしくは死亡中は処理をスキップ
		if (battleData.IsDead || enabled == false || Pause == true ) return;

		// 必殺中は更新しない
		if (battleData.StateCtrl.GetActiveState() == Griffon.ObjectState.OBJECT_STATE.SP_ATK)
		{
			m_rootBehaviour.Init();
			// Storing 0 along with Init means a later Start does not resume the node that was cut
			// off.
			SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX,0, 0);
			return;
		}

		var result = m_rootBehaviour.ResetAndUpdateBehaviour();
		// The ID is narrowed to short to fit the private parameter and read back by Start.
		SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX,0, (short)result.RunningActionNodeID);
	}


	/// <summary>
	///  MonoBehaviour.OnEnable()のオーバーライド。
	///  有効化された時に呼ばれる
	/// </summary>
	private void OnEnable()
	{
		// Unity runs Awake before OnEnable on an active object, so the tree already exists here.
		m_rootBehaviour.Init();
	}


	/// <summary>
	///  敵を攻撃するシーケンスを作成する関数
	/// </summary>
	/// <returns>作成したビヘイビアのルートにあたるシーケンスノード</returns>
	private BaseNode CreateAttackMobSequence()
	{
		// 近くの生きている敵を探して・・・
		var findEnemyBehaviour = new FindNearestEnemy(this, 2, 100f, ObjectStateController.IsAlive);
		// This finder wraps findEnemyBehaviour and accepts breakable objects.
		var findObjInBetween = new FindObjectInBetween(this, 4, findEnemyBehaviour, MobBattleData.IsBreakableObject );

		// 最寄のマーカー上
		var findMarker = new FindNearestEnemy(this, 6, 100f,
			( battleData ) => {
				// The predicate accepts only objects for which CharaManager finds a target marker.
				var marker = Game.Manager.ManagerBase<CharaManager>.GetInstance().FindTargetMarker(battleData.gameObject );

				if (marker == null)
				{
					return false;
				}
				return true;
			});
		
		// 探索地点選択の起点ビヘイビア
		var findFuncNode = new FindNearestFindFunction(this);
		{
			// The move node and the attack node both read their target from this one findFuncNode,
			// so they act on the same choice.
			findFuncNode.AddFindFunction(findObjInBetween);
			findFuncNode.AddFindFunction(findMarker);
		}

		//その地点に近づくビヘイビア
		var moveToTargetPosBehaviour = new MoveToPosBehaviour(this, findFuncNode);
		moveToTargetPosBehaviour.SetDistThreshold(3f);
		moveToTargetPosBehaviour.SetFixedDestOffset(new Vector2(3f, 0.3f));

		// 適正位置まで近づいたら攻撃開始するビヘイビア
		var attackNode = new InputControlAttackEnemyBehaviour(this, findFuncNode);
		attackNode.SetAttackInterval(0.25f);
		attackNode.SetMinAttackDist(GetMinAttackDist());
		// The subclasses give 1 to 2.5 for the fighter and warrior classes and 3.5 to 5 for the
		// magician class.
		attackNode.SetMaxAttackDist(GetMaxAttackDist());

		// 上記ビヘイビアを結合
		var sequenceNode = new SequenceNode(2);
		{
			// Child order sets the sequence: approach first, then attack.
			sequenceNode.SetChildNode(0, moveToTargetPosBehaviour);
			sequenceNode.SetChildNode(1, attackNode);
		}

		return sequenceNode;
	}


	/// <summary>
	///  右方のオブジェクトを攻撃するシーケンスを作成する関数
	/// </summary>
	/// <returns>作成したビヘイビアのルートにあたるシーケンスノード</returns>
	private BaseNode CreateAttackObjectOnTheRightBehaviour()
	{
		//-------------------------------------------------------
		//右方のオブジェクトを攻撃するビヘイビアの作成
		//-------------------------------------------------------

		// 右方の壊せるオブジェクトを探し・・・
		var findObjOnTheRight = new FindObjectByDirection(this, 4, new Vector3(-1f, 0f, 0), 
			MobBattleData.IsBreakableObject );

		// 最短距離で攻撃開始する
		var attackNode = new InputControlAttackEnemyBehaviour(this, findObjOnTheRight);
		// Only the interval is set here; no minimum or maximum attack distance is given, unlike
		// the enemy sequence.
		attackNode.SetAttackInterval(0.25f);

		return attackNode;
	}
}
