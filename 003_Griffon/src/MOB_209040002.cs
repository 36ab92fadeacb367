/*
 * Runs a four-step cycle for one enemy. Step 0 chooses an action from the distance and depth gap
 * to the target. Step 1 fires slot 7 and switches to dash movement. Step 2 spends two turns in
 * ApproachAction. Step 3 fires slot 8, returns to normal movement and loops back. The step is
 * saved to private parameter slot 1 on each change and read back in Start. Damage adds hate only
 * about one time in four.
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
public class MOB_209040002 : AIBase{

	// **************************************************
	private bool	m_approachfrag	= false;
	/// <summary>
	/// Current step 0–3. The value is mirrored to slot 1 by SetActionState.
	/// </summary>
	private	int		m_actState		= 0;
	//index
	private const	int			ActStateIndex	= 1;

	// **************************************************
	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction	   = IsHatePeak;
		AddUpdateHateForGuardObject( 0.5f, 10 );

		// Resumes the step saved by SetActionState.
		m_actState			=  GetPrivateParam( ActStateIndex );
	}

	// **************************************************
	private int		m_approachCount	= 0;
	protected override void EnemyAttack()
	{
		// Integer from 0 to 99, shared by the percentage splits below.
		int randomVal = Random.Range (0, 100);
		switch ( m_actState ) {
		case 0:
			if( TargetDistance < 2.5f ){
				// Close but at a depth gap of 2.5 or more: wait 0.5 s and go straight to step 1,
				// returning before the shared transition.
				if( Mathf.Abs( GetMyPosition().z - TargetObject.CachedTransform.position.z ) >= 2.5f ){
					ActivateWaitAI( 0.5f );
					SetActionState( 1 );
					return;
				}
				else if( randomVal < 25)
				{
					// Reached for randomVal 0–24 (25%). 25–34 (10%) fires slot 4, and 35–99 (65%)
					// fires slot 1.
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
				// In mid range, a large depth gap causes a random move near the current position
				// instead of the slot 2 attack.
				if( Mathf.Abs( GetMyPosition().z - TargetObject.CachedTransform.position.z ) >= 2.5f ){
					SetActiveAction(new AIMoveRandomlyRange(Random.Range(1.3f, 1.6f), Random.Range(1.3f, 1.5f), this.CachedTransform.position));
				} else {
					ActivateSkillAttackAI (AISKILL.SLOT_02);		// 弧を描くように移動し、正面に弾発射
				}
			} else {
				ActivateWaitAI (1f);
			}

			// Every non-returning branch of step 0 advances to step 1.
			SetActionState( 1 );												// 状態遷移（次回次回図鑑）
			break;
		case 1:
			ActivateSkillAttackAI (AISKILL.SLOT_07);						// 気配遮断、画面中央へ移動開始
			// Dash mode stays on through step 2 until step 3 switches back to MOVE.
			SwitchMoveMode( MOVEMODE.DASH );
			SetActionState( 2 );												// 状態遷移（次回次回図鑑）
			break;
		case 2:
			ApproachAction ();													// 状態遷移（ダッシュ中の図鑑）
			break;
		case 3:
			ActivateSkillAttackAI (AISKILL.SLOT_08);						// 出現、ターゲットの現在位置へ移動開始
			SwitchMoveMode( MOVEMODE.MOVE );
			SetActionState( 0 );												// 状態遷移（次回次回図鑑）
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
		// A repositioning call sets the flag, and the next call makes a 0.5 approach and moves to
		// step 3, so step 2 spans two turns.
		if (m_approachfrag) {
			ActivateApproachAI (0.5f);
			m_approachfrag = false;
			SetActionState (3);													// 状態遷移（次回次回図鑑）
		} else {
			// Count 0 backs off for 1 when nearer than 2, otherwise arcs with 1.5. Counts 1 and 2
			// approach 1–1.5, and count 2 wraps back to 0.
			switch (m_approachCount) {
			case 0:
				if (TargetDistance < 2f) {
					ActivateMoveBackwardsAI (1f);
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
				ActivateApproachAI (Random.Range(1f, 1.5f));
				m_approachCount = 0;
				m_approachfrag = true;
				break;
			}
		}
	}
	
	// **************************************************
	protected override void OnDamage( uint attackerUID,  uint damage )
	{	// ダメージの蓄積に応じてHATE値を上げる.
		int randomVal = Random.Range(0, 100);

		// Values 0–24 add 1 hate, so about 25% of hits count.
		if (randomVal < 25) {
			AddHate (attackerUID, 1);
		}
	}

	// **************************************************
	void SetActionState( int state )
	{
		m_actState			= state;
		SetPrivateParam( ActStateIndex, m_actState );
	}
}
