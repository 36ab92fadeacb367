/// <summary>
/// Cacheable effect with dormancy state and time, a delete request, a write-only cache flag and
/// cloning.
/// </summary>
public interface IEffectCasheObject
{
	bool IsDormancy { get; }
	ulong DormancyTime { get; }
	void RequestDelete();
	bool IsCashe { set; }
	IEffectCasheObject Clone();
}
