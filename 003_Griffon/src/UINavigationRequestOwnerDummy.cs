/// <summary>
/// Owner used when callers pass null. On removal, every dummy matches every other dummy.
/// </summary>
public class UINavigationRequestOwnerDummy : UINavigationRequestOwner
{
	public override bool IsSameOwner(UINavigationRequestOwner owner)
	{
		return owner.IsDummy();
	}

	public override bool IsDummy()
	{
		return true;
	}
}
