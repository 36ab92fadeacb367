/*
 * A checkbox that can be locked. Locking shows the lock icon, hides the box frame and disables the
 * collider, so the box no longer receives clicks.
 */
using UnityEngine;

public class UILockableCheckBox : UICheckbox
{
	[SerializeField]
	private UISprite LockIconSprite;

	[SerializeField]
	private UISprite BoxFrameSprite;

	private BoxCollider cachedCollider;

	private bool isLocked;

	private void Awake()
	{
		cachedCollider = base.gameObject.GetComponent<BoxCollider>();
	}

	/// <summary>
	/// Awake must run before this, because it uses the cached collider.
	/// </summary>
	public void SetLock(bool reqestLock)
	{
		isLocked = reqestLock;
		LockIconSprite.cachedGameObject.SetActive(isLocked);
		BoxFrameSprite.cachedGameObject.SetActive(!isLocked);
		cachedCollider.enabled = !isLocked;
	}
}
