/*
 * One stat row of the level-up window, showing the old and new value and an up icon when they
 * differ. Setup sets the numbers and the font; the icon is switched later, when the window
 * broadcasts PreOpenLeveiupItem.
 */
using UnityEngine;

public class UIBtlQuestResultLevelupItem : GriffonBehaviour
{
    [SerializeField]
    private UICountAnimationNumber Before;

    [SerializeField]
    private UICountAnimationNumber After;

    [SerializeField]
    private UISprite UpIcon;

    private TweenAlpha UpIconTween;
    private bool isUp;
    private UIFont SaveFont;

    private void Awake()
    {
        if (UpIcon != null) {
            UpIconTween = UpIcon.GetComponent<TweenAlpha>();
        }
    }

    public void PreOpenLeveiupItem()
    {
        SwitchUpOrEquale();
    }

    public void Setup(short before, short after)
    {
        Before.SetNumber(before);
        After.SetNumber(after);
        isUp = before != after;

        // The After label's own font is saved on the first Setup, so a later Setup with a changed
        // value can restore it after an unchanged one swapped in Before's font.
        if (SaveFont == null) {
            SaveFont = After.NumberLabel.font;
        }

        if (!isUp) {
            After.NumberLabel.font = Before.NumberLabel.font;
        } else {
            After.NumberLabel.font = SaveFont;
        }
        // Resizes the label to match the font it now uses.
        After.NumberLabel.MakePixelPerfect();
    }

    private void SwitchUpOrEquale()
    {
        if (UpIcon != null) {
            UpIcon.gameObject.SetActive(isUp);
            if (isUp && UpIconTween != null) {
                // Reset restarts the fade each time the row is shown.
                UpIconTween.Reset();
            }
        }
    }

}
