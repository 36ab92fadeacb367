/*
 * Base for result sections that build from the model in SetupModel and report through
 * IsRenditionDone when their animation ends.
 */
using UnityEngine;

public abstract class UIBtlQuestResultItem : WindowBase {
    public bool IsRenditionDone {
        get; 
        protected set;
    }
    public abstract void SetupModel();
}
