/*
 * Adds a selected flag to a user row; SetSelect keeps the highlight object's visibility and
 * IsSelected matching.
 */
using UnityEngine;

public class UICommonMultipleUsersListItem : UIListUserInfo
{
	[SerializeField]
	GameObject selectObject = null;


	public bool IsSelected { get; private set; } // このアイテムが選択されているか。


    public void SetSelect(bool is_select)
	{
		this.selectObject.SetActive(is_select);
		this.IsSelected = is_select;
	}
}
