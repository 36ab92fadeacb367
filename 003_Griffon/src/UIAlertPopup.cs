/*
 * Shows a window warning that one of five currencies is short. The chosen type picks a label
 * sprite, the label and the part beside it are laid out side by side around x = 0, and the top
 * frame is stretched to fit them. The window starts hidden and inactive in Awake, and Open
 * re-enables the four widgets. The Type setter only has an effect once the window is open, so
 * callers must open it first and assign the type afterwards.
 */
using System;
using UnityEngine;

public class UIAlertPopup : WindowBase
{
    public enum AlertType
    {
        Gold, // ゴールドが足りない時
        Cp, // CPが足りない時
        GuildCoin, // ギルドコインが足りない時
        Diamond, // ダイヤが足りない時
        GuildBattleCoin, // ギルドバトルコインが足りないとき
    }

    /// <summary>
    /// Write-only. A value assigned while the window is closed is dropped, not stored for the next
    /// Open.
    /// </summary>
    public AlertType Type
    {
        set
        {
            if (IsOpen() == true)
            {
                UpdateSprite(value);
            }
        }
    }

    [SerializeField] UIWidget frameTopSprite = null;
    [SerializeField] UIWidget frameBottomSprite = null;
    [SerializeField] UISprite leftPartsSprite = null;
    [SerializeField] UISprite rightPartsSprite = null;
    /// <summary>
    /// Extra width added to the combined width of the two parts before the top frame is sized.
    /// </summary>
    [SerializeField] float addWidth = 0f;
    /// <summary>
    /// Minimum width of the top frame, used when the parts plus addWidth come out narrower.
    /// </summary>
    [SerializeField] float baseWidth = 10f;


    void Awake()
    {
        Show(false);

        gameObject.SetActive(false);
    }

    public override void Open()
    {
        base.Open();
        Show(true);
    }

    void UpdateSprite(AlertType type)
    {
        string spriteName = string.Empty;

        switch (type)
        {
            case AlertType.Gold:
                {
                    spriteName = "font_gold";
                }
                break;
            case AlertType.Cp:
                {
                    spriteName = "font_cp";
                }
                break;
            case AlertType.GuildCoin:
                {
                    spriteName = "font_coin";
                }
                break;
            case AlertType.Diamond:
                {
                    spriteName = "font_dia";
                }
                break;
            case AlertType.GuildBattleCoin:
                {
                    spriteName = "font_ticket";
                }
                break;
        }

        leftPartsSprite.spriteName = spriteName;
        // Resizes the label to its sprite's pixel size, which the layout below then reads from
        // localScale.x as the part's width.
        leftPartsSprite.MakePixelPerfect();

        var leftPartsTransform = leftPartsSprite.cachedTransform;
        var rightPartsTransform = rightPartsSprite.cachedTransform;

        // 部品の座標調整
        {
            // Worked example: a left width of 40 and a right width of 60 give 100, so the left
            // part sits at x = -50 and the right part at x = -10, centring the pair. With addWidth
            // 20 and baseWidth 10 the frame width becomes 120.
            var totalValue = leftPartsTransform.localScale.x + rightPartsTransform.localScale.x;

            var posX = -(totalValue * 0.5f);
            leftPartsTransform.localPosition = new Vector3(posX, leftPartsTransform.localPosition.y, leftPartsTransform.localPosition.z);

            posX += leftPartsTransform.localScale.x;
            rightPartsTransform.localPosition = new Vector3(posX, rightPartsTransform.localPosition.y, rightPartsTransform.localPosition.z);

            // フレーム幅調整
            totalValue = Mathf.Max(baseWidth, totalValue + addWidth);

            // Only the top frame is widened; the bottom frame keeps its scale.
            var frameTransform = frameTopSprite.cachedTransform;

            frameTransform.localScale = new Vector3(totalValue, frameTransform.localScale.y, frameTransform.localScale.z);
        }
    }

    /// <summary>
    /// Switches rendering of the four widgets without changing whether the GameObject is active.
    /// </summary>
    public void Show(bool show)
    {
        frameTopSprite.enabled = show;
        frameBottomSprite.enabled = show;
        leftPartsSprite.enabled = show;
        rightPartsSprite.enabled = show;
    }
}
