/// <summary>
/// Moves a mine one stage each time an action ends. It arms the slot-1 skill, then waits out the
/// limit time while looking for the nearest enemy. If no enemy was found it blows up at once;
/// otherwise it approaches to within ExplosionDRange, fires the slot-2 skill and blows up.
/// GetSearchMode gives Detecting and Chasing for those stages and Standby for all others.
/// </summary>
public class MOB_EX_BALLOONMINE : MOB_206001200 {
	protected enum ExBalloonMineAIState{
		FINISH_APPEAR,
		WAIT_START,
		DETECTING_ENEMY,
		CHASING_ENEMY,
		EXPLODE,
	}

	/// <summary>
	/// Starts at FINISH_APPEAR, the enum's default value, so the first finished action arms the
	/// mine.
	/// </summary>
	private ExBalloonMineAIState m_exCurAIState;

	/// 最初の行動が終わったら
	protected override void OnActiveActionEnd() {
		switch(m_exCurAIState){
		case ExBalloonMineAIState.FINISH_APPEAR:
			// 地雷スキルを発動させておく
			ActivateSkillAttackAsIsAI (AISKILL.SLOT_01);
			m_exCurAIState = ExBalloonMineAIState.WAIT_START;
			break;
		case ExBalloonMineAIState.WAIT_START:
			ActivateWaitAI (GetLimitTime ());
			// 一番近くにいる敵を見つけるだけでOK
			ConditionChoiceTargetFunction = DetectNearestEnemy;
			m_exCurAIState = ExBalloonMineAIState.DETECTING_ENEMY;
			break;
		case ExBalloonMineAIState.DETECTING_ENEMY:
			if (m_enemyFound == false) {
				OnBombing (battleData.ObjectID);
			}else{
				ActivateApproachAI (ExplosionDRange, float.MaxValue);
				m_exCurAIState = ExBalloonMineAIState.CHASING_ENEMY;
			}
			break;
		case ExBalloonMineAIState.CHASING_ENEMY:
			ActivateSkillAttackAsIsAI (AISKILL.SLOT_02);
			m_exCurAIState = ExBalloonMineAIState.EXPLODE;
			break;
		case ExBalloonMineAIState.EXPLODE:
			OnBombing (battleData.ObjectID);
			break;
		}
	}

	/// 検索モード
	protected override SearchMode GetSearchMode() {
		if (m_exCurAIState == ExBalloonMineAIState.DETECTING_ENEMY) {
			return SearchMode.Detecting;
		}else if (m_exCurAIState == ExBalloonMineAIState.CHASING_ENEMY) {
			return SearchMode.Chasing;
		}
		return SearchMode.Standby;
	}
}
