/*
 * A window whose button waits for the item inventory's first update and then runs the confirm
 * action passed to Setup.
 */
using UnityEngine;
using System;
using System.Collections;

using Griffon.Models;

public class ReturnPvP : WindowBase 
{
	[SerializeField] DebugUIControl debugUIControl;

	private bool IsRequest { get; set; }

	/// <summary>
	/// Starts as a no-op and is reset to one on destroy, so onConfirm() needs no null check;
	/// passing null to Setup keeps the current action.
	/// </summary>
	private Action onConfirm = ()=> {};
	private void OnDestroy()
	{
		onConfirm = () => {};
	}

	public void Setup(System.Action onConfirm)
	{
		if(onConfirm != null)
		{
			this.onConfirm = onConfirm;	
		}
	}


    public override void Open()
    {
        base.Open();
		IsRequest = false;

		// デバッグ用UIの表示設定を行います
		DebugUIControl.updateVisible(debugUIControl);
    }

    void OnButtonClick()
    {
        // IsRequest blocks a second request until Open runs again.
        if(IsRequest)
        {
            return;
        }

        IsRequest = true;
        StartCoroutine(RequestReturn());
    }


    IEnumerator RequestReturn()
    {
        yield return StartCoroutine(ItemInventoryModel.Get().WaitItemUpdate(ItemInventoryModel.ItemUpdateScene.FirstUpdate));

        onConfirm();
    }

#region デバッグ用
	void OnClickDebugStart()
	{
	}
#endregion

}
