/*
 * Runs the crystal synthesis screen as a parent window that switches between three child windows:
 * the base-item and crystal panel, the sign, and the result view. While enabled it listens to the
 * inventory model. A production "Start" hides the panel and sign, and "Finish" shows them again
 * and hides the result. A crystal synthesis finish opens the result with the before and after
 * items. The result and main buttons return to base selection, while the top button closes
 * everything and hands control to the synthesis window.
 */
using UnityEngine;
using Griffon;
using System;
using Griffon.Models;
using Solleren.Griffon.Network;
using Synthesis;

public class SynthesisCrystal : WindowBase
{

    public SynthesisCrystalMain m_crystal;
    public SynthesisResult m_result;
    public WindowSign m_sign;

    void Awake()
    {
		// Every child object is hidden at load, so no child window shows until one is opened.
		gameObject.SetActiveForChildren(false);
    }

    public override void Close()
    {
        ManageClose();
        CloseWnd(m_crystal);
        CloseWnd(m_result);
        CloseWnd(m_sign);
    }

    void OnEnable()
    {
        ItemInventoryModel inventory = ItemInventoryModel.Get();

        // These subscriptions are paired with the removals in OnDisable, so a disabled window gets
        // no notifications.
        inventory.notify_crystal_base_item_update += notify_crystal_base_item_update;
        inventory.notify_synthesis_crystal_finish += notify_synthesis_crystal_finish;
        inventory.NotifySynthesisProduction += NotifySynthesisProduction;
    }

    protected override void OnDisable()
    {
        ItemInventoryModel inventory = ItemInventoryModel.Get();

        inventory.notify_crystal_base_item_update -= notify_crystal_base_item_update;
        inventory.notify_synthesis_crystal_finish -= notify_synthesis_crystal_finish;
        inventory.NotifySynthesisProduction -= NotifySynthesisProduction;

        base.OnDisable();
    }
    private void NotifySynthesisProduction(string result)
    {
        // Only the exact strings "Start" and "Finish" act; any other value does nothing.
        if (result.CompareTo("Start") == 0)
        {
            CloseWnd(m_crystal);
            CloseWnd(m_sign);
        }
        else if (result.CompareTo("Finish") == 0)
        {
            OpenWnd(m_crystal);
            OpenWnd(m_sign);
            CloseWnd(m_result);
        }
    }


    private void notify_crystal_base_item_update(PossessionItemInfo item)
    {
    }

    private void notify_synthesis_crystal_finish(Synthesis.CrystalResultInfo result)
    {
        // A finish that arrives while this window is inactive in the hierarchy is ignored: no
        // result view and no event.
        if (!gameObject.IsActiveInHierarchy())
        {
            return;
        }

        if (m_result != null)
        {
            OpenWnd(m_result);
            m_result.SetupResult(result.before_item, result.after_item, Synthesis.ResultSuccess.Normal);
        }

        // The result event fires even when m_result is not assigned.
        new EventTrigger().Event_Synthesis_Crystal_Result();
    }

    public void OpenBaseSelect()
    {
        ManageOpen();
        OpenWnd(m_crystal);
        OpenWnd(m_sign);
        CloseWnd(m_result);
    }

    public void OpenResult()
    {
        OpenWnd(m_result);
    }


    private void Btn_GoToTop(GameObject gameobject)
    {
        // Closes all three child windows before asking the synthesis window to go to its top.
        Close();

        SynthesisWindow synthesis = SynthesisWindow.GetSynthesisWindow();
        synthesis.GoToTop();
    }

    private void Btn_GoToMain(GameObject gameobject)
    {
        OpenBaseSelect();
    }

    private void Btn_ResultDisition(GameObject gameObject)
    {
        OpenBaseSelect();
    }
}
