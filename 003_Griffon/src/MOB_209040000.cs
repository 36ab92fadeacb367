/*
 * Runs one enemy's attack loop as a six-step state machine. The enemy hides, closes in, fires or
 * charges, and then either chases or returns to hiding. Hiding moves it to the CharacterThrough
 * layer and disables its damage collider. Each step change and each visibility change is written
 * to a private parameter slot, and Start reads both back, so the sequence resumes where it
 * stopped. The steps in cases 0 to 4 set a wait request whenever they fire a skill. From step 2
 * onward, a large depth (z) gap to the target is closed before the step itself runs.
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
public class MOB_209040000 : AIBase{

	// **************************************************
	private	int					m_actionState		= 0;
	/// <summary>
	/// Set after a skill fires. The next EnemyAttack call then spends its turn on a 2–2.5 s wait
	/// and clears the flag.
	/// </summary>
	private	bool				m_waitRequest		= false;
	private const int			ActStateIndex		= 1;

	/// <summary>
	/// Child named DamageCollision, looked up in Start. It is switched off while hidden. If no such
	/// child exists it stays null and makeVisible skips it.
	/// </summary>
	private GameObject			damageCollision		= null;
	/// <summary>
	/// This slot stores 0 for visible and 1 for hidden, the inverse of the bool.
	/// </summary>
	private const int			VisibleIndex		= 2;
	private	bool				m_visibleState		= true;
	/// <summary>
	/// Position recorded when a z-alignment starts. If z is unchanged on the next check, an
	/// approach is issued instead of another alignment.
	/// </summary>
	Vector3						previousPosition	= Vector3.zero;

	// **************************************************
	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction	= IsHatePeak;
		AddUpdateHateForRange( 2f, 3 );

		Transform tr	= CachedTransform.Find( "DamageCollision" );
		if( tr != null )
			damageCollision	= tr.gameObject;

		// Restores the step saved by SetActionState and the visibility saved by makeVisible; a
		// saved 0 means visible.
		m_actionState		= GetPrivateParam( ActStateIndex );
		makeVisible( GetPrivateParam( VisibleIndex ) == 0 );
	}

	// **************************************************
	protected override void EnemyAttack()
	{
		FaceEnemy();
		if( m_waitRequest ){
			ActivateWaitAI( Random.Range( 2f, 2.5f ) );
			m_waitRequest	= false;
			return;
		}

		if( m_actionState > 1 ){
			// The tolerated depth gap is 0.5 in step 4 and 1.5 in steps 2, 3 and 5. For example, z
			// 3.0 against a target at 2.0 gives 1.0, which passes in step 2 but triggers
			// repositioning in step 4.
			if( Mathf.Abs( GetMyPosition().z - TargetObject.CachedTransform.position.z ) >= ( m_actionState != 4 ? 1.5f : 0.5f ) ){
				// Alternates between aligning and approaching, so a stalled alignment (z unchanged
				// since the last one) is followed by an approach rather than repeated.
				if( previousPosition.z != GetMyPosition().z ){
					previousPosition	= GetMyPosition();
					ActivateAlignAxisZAI( Random.Range( 0.5f, 0.6f ) );		// 高さ調整
				} else {
					ActivateApproachAI( 3.0f, Random.Range( 0.5f, 0.6f ) );
				}
				return;
			}
		}

		switch( m_actionState ){
			case 0:		// 高さ調整
				// Within 6.5 the enemy hides and fires slot 7. It then goes 40% to step 2 (shoot
				// from under 5, then charge) and 60% to step 1 (shoot from under 2.5, then slot
				// 1).
				if( TargetDistance < 6.5f ){
					makeVisible( false );
					ActivateSkillAttackAsIsAI( AISKILL.SLOT_07 );				// スキル気配遮断
					m_waitRequest		= true;
					if( Probability( 40 ) )	// ランダムで突進か攻撃
						SetActionState( 2 );
					else
						SetActionState( 1 );
				} else {
					ActivateApproachAI( 6.0f, Random.Range( 0.5f, 0.6f ) );
				}
				break;
			case 1:
				makeVisible( true );
				if( TargetDistance < 2.5f ){
					ActivateSkillAttackAsIsAI( AISKILL.SLOT_08 );				// 射撃攻撃
					m_waitRequest		= true;
					SetActionState( 3 );												// 状態遷移（次回攻撃見切り状態へ）
				} else {
					ActivateApproachAI( 2f, Random.Range( 0.5f, 0.6f ) );			// スキル攻撃一歩手前まで接近
				}
				break;
			case 2:
				makeVisible( true );
				if( TargetDistance < 5f ){
					ActivateSkillAttackAsIsAI( AISKILL.SLOT_08 );				// 射撃攻撃
					m_waitRequest		= true;
					SetActionState( 4 );												// 状態遷移（次回攻撃突進状態へ）
				} else {
					ActivateApproachAI( 5f, Random.Range( 0.5f, 0.6f ) );			// スキル攻撃一歩手前まで接近
				}
				break;
			case 3:		// 見切りモーション
				makeVisible( true );
				ActivateSkillAttackAsIsAI( AISKILL.SLOT_01 );					// 見切りモーション
				m_waitRequest		= true;
				// After a slot 1 or slot 2 attack, 40% goes on to the chase step and 60% goes back
				// to hiding.
				if( Probability( 40 ) ){
					SetActionState( 5 );										// 状態遷移（次回移動行動へ）
				} else {
					SetActionState( 0 );												// 状態遷移（次回高さ調整へ）
				}
				break;
			case 4:		// 突進
				makeVisible( true );
				ActivateSkillAttackAsIsAI( AISKILL.SLOT_02 );					// 突進
				m_waitRequest		= true;
				if( Probability( 40 ) ){
					SetActionState( 5 );										// 状態遷移（次回移動行動へ）
				} else {
					SetActionState( 0 );										// 状態遷移（次回高さ調整へ）
				}
				break;
			case 5:		// 追いかけ
				makeVisible( true );
				// Picks 50/50 between a close slot 1 attack (under 2.5) and a charge (under 5.5).
				// Neither sets a wait request, and either one returns to step 0.
				if( Probability( 50 ) ){
					if( TargetDistance < 2.5f ){
						ActivateSkillAttackAsIsAI( AISKILL.SLOT_01 );					// 見切りモーション
						SetActionState( 0 );											// 状態遷移（次回高さ調整へ）
					} else {
						ActivateApproachAI( 2f, Random.Range( 0.5f, 0.6f ) );			// スキル攻撃一歩手前まで接近
					}
				} else {
					if( TargetDistance < 5.5f ){
						ActivateSkillAttackAsIsAI( AISKILL.SLOT_02 );					// 突進
						SetActionState( 0 );											// 状態遷移（次回高さ調整へ）
					} else {
						ActivateApproachAI( 5f, Random.Range( 0.5f, 0.6f ) );			// スキル攻撃一歩手前まで接近
					}
				}
				break;
		}
	}
	
	// **************************************************
	protected override void EnemyStandby()
	{
		ActivateWaitAI( Random.Range( 0.8f, 1f ) );
	}

	// **************************************************
	protected override void OnDamage( uint attackerUID,  uint damage )
	{	// ダメージの蓄積に応じてHATE値を上げる.
		// Hate grows by the full damage amount, so bigger hits pull aggro harder.
		AddHate( attackerUID, ( int )damage );
	}

	// **************************************************
	private	void makeVisible( bool visible )
	{
		// The slot is written only on a change. The layer and collider are still set on every
		// call, which makes Start's call apply the restored state.
		if( m_visibleState != visible )
			SetPrivateParam( VisibleIndex, visible ? 0 : 1 );

		m_visibleState		= visible;
		gameObject.layer	= LayerMask.NameToLayer( m_visibleState ? "Enemy" : "CharacterThrough" );
		if( damageCollision != null )
			damageCollision.SetActive( m_visibleState );
	}

	// **************************************************
	private	void SetActionState( int state )
	{
		m_actionState		= state;
		// Persisted so Start can resume this step.
		SetPrivateParam( ActStateIndex, m_actionState );
	}
}
