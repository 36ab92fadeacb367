/*
 * Holds, for one equipment position, the equipped item and a requested replacement, and shows the
 * item root only while a real change is pending. Setup returns to the current item. SetItem
 * requests a replacement, and RemoveItem requests removal by setting the request to null.
 * ValidItem, GetId and GetNullableId report the current item in current mode and the request
 * otherwise.
 */
using UnityEngine;

using Solleren.Griffon.Network;
using Item;

// 装備品一覧側から「どの装備位置に割当てる装備品か」を切り替えた時の見た目を更新するためのクラス
public class EquipmentMultiItem : GriffonBehaviour
{
    [SerializeField]
    private GameObject itemRoot = null;

    // マルチ装備中を目立たすための点滅アニメに使うスロット
    [SerializeField]
    private GameObject blinkAnimRoot = null;

    [SerializeField]
    private UIItemIconRoot icon = null;

    private bool useCurrent = false;

    private PossessionItemInfo currentItem = null;

    private PossessionItemInfo requestItem = null;

    private PossessionItemInfo ValidItem
    {
        get
        {
            // Current mode reports the equipped item; otherwise the request, which is null after
            // RemoveItem.
            return useCurrent ? currentItem : requestItem;
        }
    }

    public int GetId()
    {
        // No item gives 0 here, while GetNullableId gives null, so callers can tell the cases
        // apart.
        return ValidItem == null ? 0 : ValidItem.Info.Id;
    }

    public int? GetNullableId()
    {
        return ValidItem == null ? null : (int?)ValidItem.Info.Id;
    }

    public bool IsNoChange
    {
        get
        {
            // This compares references: requesting the same object that is already equipped counts
            // as no change.
            return useCurrent || currentItem == requestItem;
        }
    }

    public void SetBlink(bool enable)
    {
        blinkAnimRoot.SetActive(enable);
    }

    public void Setup(EQUIPPED_POSITION pos, PossessionItemInfo current)
    {
        this.useCurrent = true;
        this.requestItem = null;
        this.currentItem = current;

        UpdateShowIcon();
    }

    public void SetItem(EQUIPPED_POSITION pos, PossessionItemInfo current, PossessionItemInfo request)
    {
        this.useCurrent = false;
        this.currentItem = current;
        this.requestItem = request;

        icon.SetIconActivate(true);
        // The icon shows the requested item, not the one currently equipped.
        icon.SetItem(request);

        UpdateShowIcon();
    }

	public void RemoveItem(EQUIPPED_POSITION pos, PossessionItemInfo current)
	{
		this.useCurrent = false;
		this.currentItem = current;
		this.requestItem = null;

		// After removal ValidItem is null, so GetId returns 0, and the root shows if something was
		// equipped.
		icon.SetIconActivate(false);

		UpdateShowIcon();
	}

    private void UpdateShowIcon()
    {
        // Uses the same test as IsNoChange, inverted, so the root is visible exactly when a change
        // is pending.
        itemRoot.SetActive(!useCurrent && currentItem != requestItem);
    }
}
