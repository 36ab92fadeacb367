/// <summary>
/// Base of the large lane soldiers: they march and cool down as the other creeps do; their
/// EnemyAttack drops the hate of a target that gets out of their reach.
/// </summary>
public class LargeCreepAIBase : CreepAIBase
{
}
