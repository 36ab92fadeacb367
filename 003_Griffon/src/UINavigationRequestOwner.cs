/// <summary>
/// An owner of registered requests, compared by reference. RemoveOwner withdraws it from every
/// stack of every event ID.
/// </summary>
public class UINavigationRequestOwner
{
	public void RemoveOwner()
	{
		UINavigationControl.RemoveOwner(this, UINavigationControl.RequestList);
	}

	public virtual bool IsSameOwner(UINavigationRequestOwner owner)
	{
		return this == owner;
	}

	public virtual bool IsDummy()
	{
		return false;
	}
}
