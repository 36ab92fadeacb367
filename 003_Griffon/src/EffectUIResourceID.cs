using Game.NewResources;

/// <summary>
/// The UI effects that ResourceUIGenerator makes, by name.
/// </summary>
public static class EffectUIResourceID
{
	/// <summary>The effect on a stamp just got (UIStampSheet).</summary>
	public const ResourceID StampGetEffect = ResourceID.StampGetEffect;
}
