/// <summary>
/// Names of the engine layers the game puts its objects on (for LayerMask.NameToLayer).
/// </summary>
public static class Layer
{
	public const string AttackCollision = "AttackCollision";
}
