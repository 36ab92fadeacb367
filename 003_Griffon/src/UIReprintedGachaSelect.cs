/*
 * Selection window for reprinted gachas; its back button closes it.
 */
using UnityEngine;
using Griffon.Models;

public class UIReprintedGachaSelect : WindowBase
{
    void OnBtnBack(GameObject gameobject)
    {
        Close();
    }
}
