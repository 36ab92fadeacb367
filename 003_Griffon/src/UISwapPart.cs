using UnityEngine;

/// <summary>
/// A UI part that stands in a slot and is swapped for another when the slot changes (base of
/// UIBtlStandbyRoundMember). Its subclasses find their widgets in Awake.
/// </summary>
public class UISwapPart : MonoBehaviour
{
	protected virtual void Awake()
	{
	}
}
