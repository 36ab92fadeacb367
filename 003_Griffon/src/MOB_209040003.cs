/*
 * Drives an enemy whose attack kind is set by a persisted turn counter. Counts 0–4 and 6–9 make
 * single close attacks or approach. Count 5 fires one of three skills. Count 10 fires slot 3, or
 * waits when the target is 8.5 or farther, and resets the counter, giving an 11-turn cycle. The
 * counter lives in private parameter slot 1 and is restored in Start. A close attack sets
 * m_waitRequest, so the next two turns run AfterAttackAction before attacks resume.
 */
using UnityEngine;

// AI Action Type
// 0: Wait,            アイドル待機
// 1: MoveToPosition,  特定の位置へ移動
// 2: MoveForPosition, 前後の移動
// 3: MoveLeftRight,   左右の移動
// 4: MoveArc,         対象を中心として半円を描くように移動する
// 5: MoveRandomly,    ランダムな方向へ移動(要確認)
// 6: MoveRandomlyRange 現在位置を基準に、指定半径の進行方向以外に向かって移動する
// 7: MoveTargetRandomly 目標とした座標の周辺を移動する
// 8: MoveTarget,      ターゲットのいる方向へ移動する
// 9: MoveBackwards    ターゲットの反対方向へ移動する
// 10: SkillAttack      スキル攻撃
public class MOB_209040003 : AIBase{

	// **************************************************
	private	bool	m_waitRequest	= false;
	/// <summary>
	/// Toggles inside AfterAttackAction to tell its first call from its second.
	/// </summary>
	private bool	m_restFrag		= false;
	/// <summary>
	/// Recomputed from m_actCount at each attack, so it is never saved.
	/// </summary>
	private	int		m_actState		= 0;
	//index
	private const	int			ActStateIndex	= 1;
	/// <summary>
	/// Turn counter 0–10, stored in the slot named ActStateIndex.
	/// </summary>
	private	int		m_actCount		= 0;

	// **************************************************
	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction	   = IsHatePeak;
		AddUpdateHateForRange( 0.5f, 1 );

		m_actCount			=  GetPrivateParam( ActStateIndex );
	}

	// **************************************************
	protected override void EnemyAttack()
	{
		int randomVal	= Random.Range (0, 100);

		if( m_waitRequest ) {
			AfterAttackAction();
			return;
		}

		// 攻撃行動の切り替え
		if(m_actCount <= 4){
			m_actState = 0;	// 最初の5回は単発の通常攻撃のみ。
		}else if(m_actCount <= 5){
			m_actState = 1;	// 次の1回、3連続の攻撃に派生する。
		}else if(m_actCount <= 9){
			m_actState = 0;	// 次の4回、単発の通常攻撃のみ。
		}else if(m_actCount <= 10){
			m_actState = 2;	// 最後の1回、上昇して急降下攻撃。
		}else{
			m_actState = 0;	// ここには来ないはず。
		}

		switch ( m_actState ) {
		case 0:
			if( TargetDistance < 2.5f ){
				// 0–24 arcs one way and 25–54 the other; 55–64 fires slot 2 and 65–99 fires slot
				// 5.
				if( randomVal < 25){
					SetActiveAction(new AIArcMove(this.TargetObject.CachedTransform.position, 2.0f, true));
				}
				else if( randomVal < 55){
					SetActiveAction(new AIArcMove(this.TargetObject.CachedTransform.position, 2.0f, false));
				}
				else if( randomVal < 65)
				{
					ActivateSkillAttackAI (AISKILL.SLOT_02);		// 射撃
				}
				else
				{
					ActivateSkillAttackAI (AISKILL.SLOT_05);		// ターゲット攻撃
				}
				m_waitRequest	= true;
			} else {
				// Far from the target it only approaches, with no wait request, but the turn still
				// counts.
				ApproachAction ();
			}
			SetActCountState ( m_actCount + 1 );
			break;
		case 1:
			if(randomVal < 40){
				ActivateSkillAttackAI (AISKILL.SLOT_01);
			} else if(randomVal < 80){
				ActivateSkillAttackAI (AISKILL.SLOT_04);
			} else {
				ActivateSkillAttackAI (AISKILL.SLOT_02);
			}
			SetActCountState ( m_actCount + 1 );
			break;
		case 2:
			if( TargetDistance < 8.5f ){
				ActivateSkillAttackAI (AISKILL.SLOT_03);		// 射撃
			} else {
				ActivateWaitAI (2f);
			}
			// Restarts the cycle at count 0 after the dive turn.
			SetActCountState ( 0 );
			break;
		}
	}
	
	// **************************************************
	protected override void EnemyStandby()
	{
		// Moves randomly around its own current position while it has no target.
		SetActiveAction(new AIMoveRandomlyRange(Random.Range(1.3f, 1.6f), Random.Range(1.3f, 1.5f), this.CachedTransform.position));
	}

	// **************************************************
	/// <summary>
	/// 接近用
	/// </summary>
	public void ApproachAction(){
		// Under 2.5 it arcs; otherwise it approaches by 1–1.5.
		if (TargetDistance < 2.5f) {
			SetActiveAction(new AIArcMove(this.TargetObject.CachedTransform.position, 2.0f, true));			// 左右移動
		} else if(TargetDistance < 4.5f) {
			ActivateApproachAI (Random.Range(1f, 1.5f));
		} else {
			ActivateApproachAI (Random.Range(1f, 1.5f));
		}
	}
	public void AfterAttackAction(){
		// The first call moves with vector (0, 0, -1.3) and keeps the wait request. The second
		// moves with (0, 0, 1.3) and clears both flags, so each close attack is followed by
		// exactly two move turns.
		if (m_restFrag) {
			ActivateMoveAI(new Vector3(0.0f, 0.0f, 1.3f), this.GetMyPosition(), 1.5f);	// 奥に下がって待機
			m_restFrag		= false;
			m_waitRequest	= false;
		} else {
			ActivateMoveAI(new Vector3(0.0f, 0.0f, -1.3f), this.GetMyPosition(), 1.5f);	// 2回に1回はプレイヤーの後方へ移動しながら待機
			m_restFrag		= true;
		}
	}

	// **************************************************
	protected override void OnDamage( uint attackerUID,  uint damage )
	{	// ダメージの蓄積に応じてHATE値を上げる.
		// Flat 1 hate per hit regardless of damage.
		AddHate( attackerUID, 1 );
	}

	// **************************************************
	void SetActCountState ( int state )
	{
		m_actCount	= state;
		SetPrivateParam( ActStateIndex, m_actCount );	// アクションステートを保存
	}
}
