/*
 * Coordinates the evolution screen's sub-windows (selection, confirm, result and sign) from
 * inventory-model events and button handlers. OnEnable subscribes to the model's base and material
 * change, evolution-finish and production notifications, and OnDisable removes the same four. Once
 * both the base and material slots are filled, CheckGoToConfirm sets the shared static SlotLock
 * and, after a short coroutine delay, opens the confirm window. While the lock is set, the slot
 * widgets ignore input; the confirm window's Close releases it. A production start hides the input
 * windows, a production finish restores them, and an evolution finish shows the result.
 */
using UnityEngine;
using System.Collections;
using Griffon.Models;


public class UISynthesisEvolution : WindowBase
{

	[SerializeField] private UISynthesisEvolutionMain     		evolutionMain;			// 系列進化選択
	[SerializeField] private UISynthesisEvolutionResult		   evolutionResult;		    // 系列進化結果
	[SerializeField] private UISynthesisEvolutionConfirm		evolutionConfirm;			// 系列進化決定ウィンドウ
	[SerializeField] private WindowSign							sign;


//***************************************************************************
// Property
//***************************************************************************
	public  static bool	 SlotLock { get; set; }


//***************************************************************************
// Override/MonoBehaviour
//***************************************************************************
	void Awake() 
	{
		// Shared static, also read by the slot widgets and the confirm window; it is reset so a
		// newly loaded screen starts with the slots accepting input.
		SlotLock = false;

        // Children start hidden and are shown later one by one through OpenWnd.
        gameObject.SetActiveForChildren(false);
	}


//***************************************************************************
// Override/WindowBase
//***************************************************************************
	public override void Close()
	{
		ManageClose();

		CloseWnd(evolutionMain);
		CloseWnd(evolutionResult);
		CloseWnd(evolutionConfirm);
		CloseWnd(sign);

		// Only the material choice is cleared on close; the base item selection is left in the
		// model.
		Griffon.Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem = null;
	}



    void OnEnable()
    {
        var model = Griffon.Models.ItemInventoryModel.Get();

        // Each subscription has a matching removal in OnDisable, so a disabled screen stops
        // reacting to model events.
        model.NotifyEvolutionMaterialItemUpdate += NotifyEvolutionMaterialItemUpdate;
        model.NotifyEvolutionBaseItemUpdate     += NotifyEvolutionBaseItemUpdate;
        model.NotifySynthesisEvolutionFinish    += NotifySynthesisEvolutionFinish;
        model.NotifySynthesisProduction += NotifySynthesisProduction;
    }

    protected override void OnDisable()
    {
        var model = Griffon.Models.ItemInventoryModel.Get();

        model.NotifyEvolutionMaterialItemUpdate -= NotifyEvolutionMaterialItemUpdate;
        model.NotifyEvolutionBaseItemUpdate     -= NotifyEvolutionBaseItemUpdate;
        model.NotifySynthesisEvolutionFinish    -= NotifySynthesisEvolutionFinish;
        model.NotifySynthesisProduction         -= NotifySynthesisProduction;

        base.OnDisable();
    }


//***************************************************************************
// Notify
//***************************************************************************
    private void NotifySynthesisProduction(string result)
    {
        // Only the exact strings "Start" and "Finish" are acted on; any other value falls through
        // and does nothing.
        if (result.CompareTo("Start") == 0)
        {
            // Production start hides the input windows but leaves the result window as it is.
            CloseWnd(evolutionMain);
            CloseWnd(sign);
            CloseWnd(evolutionConfirm);
            return;
        }

        if (result.CompareTo("Finish") == 0)
        {
            // On finish, the selection and sign return and any result still shown is closed.
            OpenWnd (evolutionMain); 
            OpenWnd(sign);
            CloseWnd(evolutionResult);
            return;
        }
    }

    private void NotifyEvolutionMaterialItemUpdate(PossessionItemInfo item)
    {
        // A change to either slot re-checks whether both are now filled.
        CheckGoToConfirm();
    }

    private void NotifyEvolutionBaseItemUpdate(PossessionItemInfo item)
    {
        CheckGoToConfirm();
    }

    private void NotifySynthesisEvolutionFinish(Synthesis.EvolutionResultInfo result)
    {
        // The result is skipped while this screen is inactive in the hierarchy.
        if (!gameObject.IsActiveInHierarchy())
            return;

        // 系列進化結果表示
        if (evolutionResult != null)
        {
            OpenWnd(evolutionResult);
            evolutionResult.SetupResult(result);
        }

		// The event fires even when evolutionResult is not assigned.
		new EventTrigger().Event_Synthesis_Evolution_Result();
    }

//***************************************************************************
// Behavior Command
//***************************************************************************
	public void OpenBaseSelect()
	{
		// Resets to the selection view: main and sign shown, confirm and result hidden.
		ManageOpen();

		OpenWnd(evolutionMain);
		OpenWnd(sign);

		CloseWnd(evolutionConfirm);
		CloseWnd(evolutionResult);
	}

	public void OpenConfirm()
	{
		ManageOpen();

		OpenWnd(evolutionConfirm);
		// Passing false moves the item list aside while confirm is up; CloseConfirm passes true to
		// undo it.
		evolutionMain.RequestItemListMove(false);

		CloseWnd(evolutionResult);
	}

	public void CloseConfirm()
	{
		CloseWnd(evolutionConfirm);
		evolutionMain.RequestItemListMove(true);
	}

	public void OpenResult()
	{
		OpenWnd(evolutionResult);
	}

	private void CheckGoToConfirm()
	{
		PossessionItemInfo materialItem = ItemInventoryModel.Get().SynthesisEvolutionMaterialItem;
		PossessionItemInfo baseItem     = ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
		// Both slots must be filled before the confirm step.
		if (materialItem == null || baseItem == null)
		{
			return;
		}

		// When a confirm transition is already pending or open, a second coroutine would open
		// confirm twice, so this returns instead.
		if (SlotLock)
		{
			return;
		}
		SlotLock = true;

		StartCoroutine(WaitGoToConfirm());
	}
	
	private IEnumerator WaitGoToConfirm()
	{
		// After the 0.6 second wait, both slots are read again rather than reusing the earlier
		// values, and confirm opens only if both are still set.
		yield return new WaitForSeconds (0.6f);
		
		PossessionItemInfo materialItem = Griffon.Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem;
		PossessionItemInfo baseItem     = Griffon.Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
		if (materialItem != null && baseItem != null)
		{
			OpenConfirm();
		}
	}

//***************************************************************************
// Event
//***************************************************************************
	private void Btn_GoToTop(GameObject gameobject)
	{
		// Close and GoToTop run inside OnResult, so they happen only when the event trigger
		// invokes that callback.
		new EventTrigger { OnResult = delegate()
		                                                        {
	                                                                Close();

	                                                                SynthesisWindow synthesis = SynthesisWindow.GetSynthesisWindow();
	                                                                synthesis.GoToTop();
		                                                        }
		                 }.Event_Synthesis_Evolution_Close();
	}

	private void Btn_GoToMain(GameObject gameobject)
	{
		OpenBaseSelect();
	}

	private void Btn_ConfirmBack(GameObject gameobject)
	{
		CloseConfirm();
	}

	private void Btn_ResultDisition(GameObject gameObject)
	{
		// Only hides the result window; the slot contents are not touched.
		CloseWnd(evolutionResult);
	}

	private void Btn_MaterialItem(GameObject gameObject)
	{
		// Tapping the material slot while confirm is open backs out the same way the back button
		// does.
		if (evolutionConfirm.IsOpen())
		{
			CloseConfirm();
		}
	}
}
