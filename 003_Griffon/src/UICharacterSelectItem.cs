/*
 * Adds create, delete, cancel-delete and leader controls to a character-select slot and raises
 * OnDelete, OnCancelDelete and OnSelectLeader for the window to handle. Set hides all three
 * buttons and updates the leader marker. Reset shows the create button only when IsSlotLock is
 * false and hides the buy-slot and coming-soon visuals. The delete and leader buttons are shown
 * only by the mode setters the window calls.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using System;
using Griffon.Models;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

public class UICharacterSelectItem : UICharacterSelectItemBase
{
	[SerializeField]
	private GameButton createButton;

    [SerializeField]
    private GameButton deleteButton;

	[SerializeField]
	private GameButton leaderSelectButton;

    /// <summary>
    /// Initialised with empty handlers, so raising these events needs no null check.
    /// </summary>
    public event Action<UICharacterSelectItem> OnDelete = obj => { };
    public event Action<UICharacterSelectItem> OnCancelDelete = obj => { };
	public event Action<UICharacterSelectItem> OnSelectLeader = obj => { };

#region [Character create disable]
	
	#region [Coming Soon]
    [SerializeField]
    private GameObject BuySlotRootPrefab;

	[SerializeField]
	private UILabel BuySlotCp;

    [SerializeField]
    private UILabel BuySlotUseSlot;

	[SerializeField]
	private GameObject ComingSoonRoot;

	[SerializeField]
	private UILabel ComingSoonCp;

	private GameObject buySlotRoot;

    /// <summary>
    /// Set by the window before Reset, which reads it.
    /// </summary>
    public bool IsSlotLock { private get; set; }
	#endregion
#endregion

	[SerializeField]
	private GameObject leaderObject;

    public override void Set(CharacterInfo info)
    {
        base.Set(info);

        if (deleteButton != null)
        {
            deleteButton.gameObject.SetActive(false);
        }

        if (createButton != null)
        {
            createButton.gameObject.SetActive(false);
        }

        if (leaderSelectButton != null)
        {
            leaderSelectButton.gameObject.SetActive(false);
        }

        UpdateLeader();
    }

    public override void Reset()
    {
        base.Reset();

        if (deleteButton != null)
        {
            deleteButton.gameObject.SetActive(false);
        }

        if (createButton != null)
        {
            createButton.gameObject.SetActive(!IsSlotLock);
        }

        if (leaderSelectButton != null)
        {
            leaderSelectButton.gameObject.SetActive(false);
        }

		if (leaderObject != null)
		{
			leaderObject.gameObject.SetActive(false);
		}

		ResetSlotVisual();
    }

    /// <summary>
    /// Shows the leader marker when this slot's CharacterId equals the account's leader id.
    /// </summary>
    public void UpdateLeader()
	{
		int leaderId = UserInfoModel.Get().LeaderCharacterId;

		if (leaderObject != null)
		{
			leaderObject.gameObject.SetActive(leaderId == CharacterId);
		}
	}
    /// <summary>
    /// The delete button shows only for a created character with no pending deletion. The base call
    /// then sets the filter and locks selection.
    /// </summary>
    public override void SetDeleteMode(bool enableDeleteMode)
    {
		if (IsCreatedCharacter)
		{
	        if (ExpireAt == null && deleteButton != null)
	        {
	            deleteButton.gameObject.SetActive(enableDeleteMode);
	        }
		}

		base.SetDeleteMode(enableDeleteMode);
    }

	public void SetLeaderSelectMode(bool enableLeaderSelectMode)
	{
        if (leaderSelectButton != null)
        {
			// Shown only in leader mode, on created characters that are not already the leader.
			leaderSelectButton.gameObject.SetActive(enableLeaderSelectMode && IsCreatedCharacter && UserInfoModel.Get().LeaderCharacterId != CharacterId);
        }
	}

    protected override bool IsFilterActive()
    {
        return base.IsFilterActive();
    }

    protected void ResetSlotVisual()
    {
		if (BuySlotCp != null)
		{
            BuySlotCp.cachedGameObject.SetActive(false);
		}
        
        if (BuySlotUseSlot != null)
        {
            BuySlotUseSlot.cachedGameObject.SetActive(false);
        }

        if (ComingSoonRoot != null)
        {
            ComingSoonRoot.SetActive(false);
        }

        if (ComingSoonCp != null)
        {
            ComingSoonCp.cachedGameObject.SetActive(false);
        }

        if (buySlotRoot != null)
        {
            buySlotRoot.SetActive(false);
        }
    }

    /// <summary>
    /// These click handlers pass this item along, so the window can read its Slot.
    /// </summary>
    private void OnDeleteButton(GameObject gameobject)
    {
        OnDelete(this);
    }

    private void OnClickCancelDelete()
    {
        OnCancelDelete(this);
    }

	private void OnClickSelectLeader()
	{
		OnSelectLeader(this);
	}
}
