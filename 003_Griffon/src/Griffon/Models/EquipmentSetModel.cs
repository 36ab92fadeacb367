/*
 * Holds the list of saved equipment sets and tells OnChange subscribers whenever the list changes
 * or Request is called. AddSet appends a new set only when no set has that index, then notifies.
 * Get returns the shared instance kept by the Database singleton under the "EquipmentSet" key.
 * Dispose drops every subscriber, so later notifications reach nobody.
 */
using System;
using System.Collections.Generic;
using Game;
using Game.Manager;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    public class EquipmentSetModel : IDisposable, IModel
    {
        public event Action<EquipmentSetModel> OnChange;

        public const int MaxSetListCount = 20;

        public List<EquipmentSetModelInfo> SetList = new List<EquipmentSetModelInfo>();

        public EquipmentSetModel()
        {
        }

        public void Dispose()
        {
            OnChange = null;
        }

        public void Refresh()
        {
            if (OnChange != null)
            {
                OnChange(this);
            }
        }

        public void Save()
        {
        }

        public void Reset()
        {
        }

        public void Request()
        {
            Refresh();
        }

        public void AddSet(int index, Action<EquipmentSetModel> OnComplete)
        {
            // A duplicate index is ignored: nothing is added and no change is raised.
            if (!SetList.Exists(obj => obj.Index == index))
            {
                EquipmentSetModelInfo model = new EquipmentSetModelInfo();
                // The new set gets only its index and default name; its slots stay 0 and its Job
                // stays null.
                model.Add(index);
                SetList.Add(model);
                Refresh();
            }
        }

        public static EquipmentSetModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<EquipmentSetModel>("EquipmentSet");
        }
    }
}
