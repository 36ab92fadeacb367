using UnityEngine;

/// <summary>The selection frame of a list row (DetailItemListItem): shown while the row is selected.</summary>
public class UISelectFrameControl : MonoBehaviour
{
	public void Show(bool is_active)
	{
		gameObject.SetActive(is_active);
	}
}
