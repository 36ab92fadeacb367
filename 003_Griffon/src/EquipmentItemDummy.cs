/*
 * At Awake, instantiates the prefab as a sibling at this object's position and raises every child
 * UIWidget's depth by baseDepth. It then configures the prefab's EquipmentItemUnit with three icon
 * parents, a sprite name and an optional button event id, exposing the unit as ItemUnit.
 * OnDrawGizmos draws a red unit wire box while the object is active.
 */
using UnityEngine;

public class EquipmentItemDummy : GriffonBehaviour
{
	[SerializeField]
	private GameObject prefab = null;

	[SerializeField]
	private int baseDepth = 0;

	[SerializeField]
	private string baseSpriteName;

	[SerializeField]
	private Transform underIconParent = null;

	[SerializeField]
	private Transform iconParent = null;

	[SerializeField]
	private Transform overIconParent = null;

	[SerializeField]
	private ButtonEventID buttonEventID = ButtonEventID.Invalid;

	public EquipmentItemUnit ItemUnit { get; set; }
	
	void Awake()
	{
		GameObject go = Instantiate(prefab) as GameObject;
		go.transform.parent = this.transform.parent;
		go.transform.position = this.transform.position;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;

		var widgets = go.GetComponentsInChildren<UIWidget>();
		foreach (var w in widgets)
		{
			// Example: a widget at depth 3 with baseDepth 100 ends at depth 103.
			w.depth += baseDepth;
		}

		// The prefab root must carry EquipmentItemUnit, otherwise ItemUnit is null and the calls
		// below throw.
		ItemUnit = go.GetComponent<EquipmentItemUnit>();

		ItemUnit.SetUnderIconParent(underIconParent);
		ItemUnit.SetIconParent(iconParent);
		ItemUnit.SetOverIconParent(overIconParent);
		ItemUnit.SetButtonSpriteName(baseSpriteName);

		// With the default Invalid, the unit's own button event id is left unchanged.
		if (buttonEventID != ButtonEventID.Invalid)
		{
			ItemUnit.SetButtonEventID(buttonEventID);
		}
	}

	public void OnDrawGizmos()
	{
		if (!this.gameObject.IsActiveInHierarchy()) { return; }
		Gizmos.color = Color.red;
		Gizmos.matrix = transform.localToWorldMatrix;
		Gizmos.DrawWireCube(Vector3.zero, Vector2.one);
	}
}
