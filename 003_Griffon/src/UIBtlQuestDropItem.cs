/*
 * Shows the quest's running drop totals (six box counts plus money, crystal and experience) on
 * labels while the component is enabled. OnEnable subscribes to the shared QuestDropItemModel's
 * OnChange event and then paints the current values at once, so the labels are correct before the
 * next change arrives. OnDisable removes the same handler. Every change notification goes through
 * UpdateTreasure, which formats each count with one string-table pattern.
 */
using Solleren.Griffon.Network;
using Game.Manager;
using Griffon.Models;
using UnityEngine;

public class UIBtlQuestDropItem : GriffonBehaviour
{
    //! Classic箱数表示
    [SerializeField] private UILabel capperBoxItemLabel;
    [SerializeField] private UILabel silverBoxItemLabel;
    [SerializeField] private UILabel goldBoxItemLabel;
    [SerializeField] private UILabel rainbowBoxItemLabel;
    [SerializeField] private UILabel dragonBoxItemLabel;
    [SerializeField] private UILabel evolutionBoxItemLabel;

    //! 通貨数表示
    [SerializeField] private UILabel moneyLabel;
    [SerializeField] private UILabel crystalLabel;
    [SerializeField] private UILabel expLabel;

    /// <summary>
    /// Subscribing and then refreshing straight away means a re-enabled panel shows the latest
    /// totals without waiting for a change event.
    /// </summary>
    private void OnEnable()
    {
        QuestDropItemModel model = QuestDropItemModel.Get();
        model.OnChange += OnNotifyDropUpdate;
        UpdateTreasure(model);
    }

    /// <summary>
    /// Removing the handler here pairs with OnEnable, so repeated enable and disable cycles never
    /// stack duplicate handlers on the model.
    /// </summary>
    private void OnDisable()
    {
        QuestDropItemModel model = QuestDropItemModel.Get();
        model.OnChange -= OnNotifyDropUpdate;
    }

    private void OnNotifyDropUpdate(QuestDropItemModel model)
    {
        UpdateTreasure(model);
    }

    /// <summary>
    /// 報酬を更新.
    /// </summary>
    /// <param name="model">Model.</param>
    private void UpdateTreasure(QuestDropItemModel model)
    {
        // Each label is optional. A null reference leaves that count undisplayed, so a prefab can
        // wire only the labels it shows.
        if (capperBoxItemLabel != null)
        {
            capperBoxItemLabel.text = ToCountString(model.CapperBoxCount);
        }

        if (silverBoxItemLabel != null)
        {
            silverBoxItemLabel.text = ToCountString(model.SilverBoxCount);
        }

        if (goldBoxItemLabel != null)
        {
            goldBoxItemLabel.text = ToCountString(model.GoldBoxCount);
        }

        if (rainbowBoxItemLabel != null)
        {
            rainbowBoxItemLabel.text = ToCountString(model.RainbowBoxCount);
        }

        if (dragonBoxItemLabel != null)
        {
            dragonBoxItemLabel.text = ToCountString(model.DragonBoxCount);
        }

        if (evolutionBoxItemLabel != null)
        {
            evolutionBoxItemLabel.text = ToCountString(model.EvolutionItemCount);
        }

        if (moneyLabel != null)
        {
            moneyLabel.text = ToCountString(model.GoldCount);
        }

        if (crystalLabel != null)
        {
            crystalLabel.text = ToCountString(model.JewelCount);
        }

        if (expLabel != null)
        {
            expLabel.text = ToCountString(model.ExpCount);
        }
    }

    // 報酬数をString型に変換
    private string ToCountString<T>(T num)
    {
        // The method is generic, so every count type shares one path. The value is inserted into a
        // format string fetched from the string table, which keeps the display pattern
        // data-driven.
        return string.Format(StringTableHelper.GetStringData(50, 23), num);
    }
}
