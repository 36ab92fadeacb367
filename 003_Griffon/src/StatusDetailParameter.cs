/*
 * Shows one integer stat on a label. When a comparison value is set and differs from the base, the
 * label shows that value instead, colored, with an up or down arrow. Both setters store their
 * value and redraw at once through UpdateDisplay, so they can be called in any order.
 */
using UnityEngine;

using Solleren.Griffon.Network;
using Griffon;

public class StatusDetailParameter : GriffonBehaviour
{
    [SerializeField] private UILabel label;
    [SerializeField] private UISprite upArrow;
    [SerializeField] private UISprite downArrow;

    int baseParam;
    int? compareTargetParam;

    int Parameter { get { return compareTargetParam != null ? compareTargetParam.Value : baseParam; } }

    [SerializeField] Color NormalColor = new Color(0x2f / 255f, 0x1b / 255f, 0x1c / 255f);
    [SerializeField] Color UpColor = new Color(0xc6 / 255f, 0x1d / 255f, 0f);
    [SerializeField] Color DownColor = new Color(0f, 0x1d / 255f, 0xc6 / 255f);

    public void SetBaseParameter(int param)
    {
        baseParam = param;

        UpdateDisplay();
    }

    public void SetCompareTarget(int? param)
    {
        compareTargetParam = param;

        UpdateDisplay();
    }

    /// <summary>
    /// Returns zero when no comparison target is set, so both "no target" and "target equal to
    /// base" fall into the plain display. For example, base 120 and target 95 give -25.
    /// </summary>
    private int GetDifference()
    {
        if (!compareTargetParam.HasValue) { return 0; }
        return compareTargetParam.Value - baseParam;
    }

    private void UpdateDisplay()
    {
        int diff = GetDifference();
        // With diff -25 (base 120, target 95), the else branch shows "95" in DownColor with only
        // the down arrow active. With diff 0, the base value is shown in NormalColor with both
        // arrows hidden.
        if (diff == 0)
        {
            label.text = baseParam.ToString();
            label.color = NormalColor;
            upArrow.gameObject.SetActive(false);
            downArrow.gameObject.SetActive(false);
        }
        else
        {
            bool isUp = diff > 0;
            // A nonzero diff can only come from a set target, so Value holds a number here.
            label.text = compareTargetParam.Value.ToString();
            label.color = isUp ? UpColor : DownColor;
            upArrow.gameObject.SetActive(isUp);
            downArrow.gameObject.SetActive(!isUp);
        }
    }
}
