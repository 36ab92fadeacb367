/// <summary>
/// Condition with calls to add and remove a reference, and a hook that receives the hit target and
/// the skill action data.
/// </summary>
public interface ISkillSelfCondition
{
	void AddReference();
	void OnSkillActionHit(BattleData damageTarget, GriffonData.SkillActionDataCondition skillActionData);
	void RemoveReference();
}
