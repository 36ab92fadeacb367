/*
 * Shows one prefix row: icon, name and effect text filled with the summed value, or grayed out
 * with a fixed text when the sum is zero. IsEquipped and Param record the outcome for the code
 * that owns the row.
 */
using UnityEngine;

using GriffonData;

public class EquipmentPrefixEffectItem : GriffonBehaviour {
    [SerializeField]
    private UISprite iconSprite = null;
    [SerializeField]
    private UILabel prefixNameLabel = null;
    [SerializeField]
    private UILabel effectDescLeftLabel = null;
    [SerializeField]
    private UILabel effectDescRightLabel = null;
    [SerializeField]
    private UISprite background = null;
    /// <summary>
    /// Tints both the icon and the background when the prefix has no effect.
    /// </summary>
    [SerializeField]
    private Color inactiveColor = Color.gray;

    public PrefixParam Param { get; private set; }

    // 効果値があるかどうか（効果値が0ならfalse）
    public bool IsEquipped { get; private set; }

	public void SetPrefix(PrefixParam prefix, float sum)
    {
        // アイコンが無ければ
        if (string.IsNullOrEmpty(prefix.iconName))
        {
            // A prefix with no icon name hides the sprite instead of showing a missing sprite.
            iconSprite.enabled = false;
        }
        else
        {
            iconSprite.enabled = true;
            iconSprite.spriteName = prefix.iconName;
        }

        prefixNameLabel.text = prefix.nameWithoutRarity;

        // Any nonzero sum counts as active, negative ones included: -0.5 is active, 0 is not.
        if (Mathf.Abs(sum) > float.Epsilon)
        {
            // The sum fills the {0} placeholder of both description formats.
            effectDescLeftLabel.text = string.Format(prefix.effectDescLeft, sum);
            effectDescRightLabel.text = string.Format(prefix.effectDescRight, sum);

            iconSprite.color = Color.white;

            background.color = Color.white;

            IsEquipped = true;
        }
        else
        {
            // An inactive prefix shows a fixed string-table text on the left and clears the right
            // label.
            effectDescLeftLabel.text = StringTableHelper.GetStringData(46u, 201u);
            effectDescRightLabel.text = string.Empty;

            iconSprite.color = inactiveColor;

            background.color = inactiveColor;

            IsEquipped = false;
        }

        // Param is set in both cases, so inactive rows still carry their prefix.
        this.Param = prefix;
    }
}
