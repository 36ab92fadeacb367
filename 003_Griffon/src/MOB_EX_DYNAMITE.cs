/// <summary>
/// Runs the same staged sequence as the balloon mine without any search: it arms the slot-1 skill,
/// waits out the limit time, fires the slot-2 skill, and blows itself up when that action ends.
/// </summary>
public class MOB_EX_DYNAMITE : MOB_206001300 {
	protected enum ExDynamiteAIState{
		FINISH_APPEAR,
		WAIT_START,
		WAITING,
		EXPLODE
	}

	private ExDynamiteAIState m_exCurAIState;

	/// 最初の行動が終わったら
	protected override void OnActiveActionEnd() {
		switch(m_exCurAIState){
		case ExDynamiteAIState.FINISH_APPEAR:
			// 地雷スキルを発動させておく
			ActivateSkillAttackAsIsAI (AISKILL.SLOT_01);
			m_exCurAIState = ExDynamiteAIState.WAIT_START;
			break;
		case ExDynamiteAIState.WAIT_START:
			ActivateWaitAI (GetLimitTime ());
			m_exCurAIState = ExDynamiteAIState.WAITING;
			break;
		case ExDynamiteAIState.WAITING:
			ActivateSkillAttackAsIsAI (AISKILL.SLOT_02);
			m_exCurAIState = ExDynamiteAIState.EXPLODE;
			break;
		case ExDynamiteAIState.EXPLODE:
			OnBombing (battleData.ObjectID);
			break;
		}
	}
}
