/*
 * Runs a four-step cycle for one enemy. Step 0 picks an action from the distance and depth gap to
 * the target. Step 1 fires slot 7 and switches to dash movement. Step 2 runs ApproachAction over
 * two turns. Step 3 fires slot 8, restores normal movement and loops back to step 0. The step is
 * saved to private parameter slot 1 on each change and read back in Start.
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
public class MOB_209040001 : AIBase{

	// **************************************************
	private bool	m_approachfrag	= false;
	private	int		m_actState		= 0;
	//index
	private const	int			ActStateIndex	= 1;

	// **************************************************
	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction	   = IsHatePeak;
		AddUpdateHateForRange( 0.5f, 1 );

		m_actState			=  GetPrivateParam( ActStateIndex );
	}

	// **************************************************
	private int		m_approachCount	= 0;
	protected override void EnemyAttack()
	{
		// Integer from 0 to 99, used for the percentage splits in step 0.
		int randomVal = Random.Range (0, 100);
		switch ( m_actState ) {
		case 0:
			if( TargetDistance < 2.5f ){
				// Close but at a depth gap of 2.5 or more, the enemy only waits 0.5 s and goes to
				// step 1. The return skips the shared transition below.
				if( Mathf.Abs( GetMyPosition().z - TargetObject.CachedTransform.position.z ) >= 2.5f ){
					ActivateWaitAI( 0.5f );
					SetActionState( 1 );
					return;
				} else if( randomVal < 25)
				{
					// randomVal 0–24 (25%) arcs around the target; 25–34 (10%) fires slot 4; 35–99
					// (65%) fires slot 1.
					SetActiveAction(new AIArcMove(this.TargetObject.CachedTransform.position, 2.0f, true));
				}
				else if( randomVal < 35)
				{
					ActivateSkillAttackAI (AISKILL.SLOT_04);		// 射撃
				}
				else
				{
					ActivateSkillAttackAI (AISKILL.SLOT_01);		// ターゲット攻撃
				}
			} else if( TargetDistance < 6.5f ){
				// In mid range, a large depth gap leads to a random move near the current position
				// instead of the slot 2 attack.
				if( Mathf.Abs( GetMyPosition().z - TargetObject.CachedTransform.position.z ) >= 2.5f ){
					SetActiveAction(new AIMoveRandomlyRange(Random.Range(1.3f, 1.6f), Random.Range(1.3f, 1.5f), this.CachedTransform.position));
				} else {
					ActivateSkillAttackAI (AISKILL.SLOT_02);		// 弧を描くように移動し、正面に弾発射
				}
			} else {
				ActivateWaitAI (1f);
			}
			// Every remaining branch of step 0 leads to step 1.
			SetActionState( 1 );												// 状態遷移（次回次回図鑑）
			break;
		case 1:
			ActivateSkillAttackAI (AISKILL.SLOT_07);				// ダッシュ
			SetActionState( 2 );												// 状態遷移（次回次回図鑑）
			// Dash mode lasts until step 3 switches back to MOVE.
			SwitchMoveMode( MOVEMODE.DASH );
			break;
		case 2:
			ApproachAction ();													// 状態遷移（ダッシュ中の図鑑）
			break;
		case 3:
			ActivateSkillAttackAI (AISKILL.SLOT_08);				// ターゲット攻撃
			SetActionState( 0 );												// 状態遷移（次回次回図鑑）
			SwitchMoveMode( MOVEMODE.MOVE );
			break;
		}
	}
	
	// **************************************************
	protected override void EnemyStandby()
	{
		// 30% waits 2 s and 70% backs away for 2.
		int randomVal = Random.Range (0, 100);

		if (randomVal < 30) {
			ActivateWaitAI (2f);
		} else {
			ActivateMoveBackwardsAI (2f);
		}
	}

	// **************************************************
	/// <summary>
	/// 接近用
	/// </summary>
	public void ApproachAction(){
		// The flag alternates calls. A repositioning call sets it, and the next call does a short
		// approach and hands over to step 3, so step 2 always takes two turns.
		if (m_approachfrag) {
			ActivateApproachAI (0.5f);
			m_approachfrag = false;
			SetActionState (3);													// 状態遷移（次回次回図鑑）
		} else {
			// Count 0 backs off when nearer than 2, otherwise arcs with 1.5. Count 1 approaches
			// 1–1.5. Count 2 arcs with 2.5 and wraps the count to 0.
			switch (m_approachCount) {
			case 0:
				if (TargetDistance < 2f) {
					ActivateMoveBackwardsAI (2f);
				} else {
					SetActiveAction(new AIArcMove(this.TargetObject.CachedTransform.position, 1.5f, false));			// 左右移動
				}
				m_approachCount++; 
				m_approachfrag = true;
				break;
			case 1:
				ActivateApproachAI (Random.Range(1f, 1.5f));
				m_approachCount++; 
				m_approachfrag = true;
				break;
			case 2:
				SetActiveAction(new AIArcMove(this.TargetObject.CachedTransform.position, 2.5f, false));			// 左右移動
				m_approachCount = 0;
				m_approachfrag = true;
				break;
			}
		}
	}

	// **************************************************
	protected override void OnDamage( uint attackerUID,  uint damage )
	{	// ダメージの蓄積に応じてHATE値を上げる.
		// Adds a flat 1 hate per hit, whatever the damage.
		AddHate( attackerUID, 1 );
	}

	// **************************************************
	void SetActionState( int state )
	{
		m_actState			= state;
		SetPrivateParam( ActStateIndex, m_actState );
	}
}
