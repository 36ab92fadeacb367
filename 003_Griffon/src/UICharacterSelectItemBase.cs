/*
 * Displays one character slot. Set fills the job sprite, name, level, potential and the avatar for
 * Slot and marks the slot created, while Reset clears it. A nonzero ExpiredAt is converted from
 * Unix time into ExpireAt, which shows the expiry area and filter and drives a per-frame countdown
 * in Update. SetDeleteMode shows the filter and locks the select button.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using System;
using Griffon;
using Griffon.Models;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

public class UICharacterSelectItemBase : UIListItemBase
{
    [SerializeField]
    private GameObject collectParts;

    [SerializeField]
    private UIAvatarFace avatarFace;

    [SerializeField]
    private UISprite jobNameSprite;

    [SerializeField]
    private UILabel characterNameLabel;

    [SerializeField]
    private UILabel characterLevelLabel;

    [SerializeField]
    private UILabel characterWarPotentialLabel;

    [SerializeField]
    private GameObject filterRoot;

    [SerializeField]
    private GameObject expireRoot;

    [SerializeField]
    private UILabel expireRemainLabel;

    public bool IsCreatedCharacter { get; private set; }
    protected DateTime? ExpireAt { get; set; }

    protected int CharacterId { get; set; }

    public int Slot { get; set; }

    /// <summary>
    /// Each frame with a pending deletion, writes the remaining time. For example, 26h 5m 9s left
    /// gives 26, 5, 9, because TotalHours is not capped at 24.
    /// </summary>
    void Update()
    {
        if (ExpireAt == null)
        {
            return;
        }

        var remainTime = ExpireAt.Value - DateTime.UtcNow;
        expireRemainLabel.text = string.Format(StringTableHelper.GetStringData(2u, 13u), (int)remainTime.TotalHours, remainTime.Minutes, remainTime.Seconds);
    }

    public virtual void Set(CharacterInfo info)
    {
        SetJobCode(info.JobCode);
		CharacterId = info.Id;
        characterNameLabel.text = info.Name;
        characterLevelLabel.text = string.Format(StringTableHelper.GetStringData(2u, 1u), info.Level);
        characterWarPotentialLabel.text = info.Potential.ToString();

        IsCreatedCharacter = true;
        collectParts.SetActive(true);
        // Slot must already be assigned, because the snapshot is loaded by slot number.
        avatarFace.UpdateAvatarFace(Slot);

        RefreshFilter();

        SetExpire(info.ExpiredAt);
    }

    public virtual void Reset()
    {
        IsCreatedCharacter = false;
        characterNameLabel.text = string.Empty;
        characterLevelLabel.text = string.Empty;
        characterWarPotentialLabel.text = string.Empty;
        collectParts.SetActive(false);
        jobNameSprite.cachedGameObject.SetActive(false);
        filterRoot.SetActive(false);
        avatarFace.Reset();

        // Passing 0 clears ExpireAt and hides the expiry area.
        SetExpire(0);
    }

    public virtual void SetDeleteMode(bool enableDeleteMode)
    {
        // In delete mode every slot is filtered and locked. Leaving it keeps the filter only where
        // IsFilterActive holds, such as a pending deletion.
        filterRoot.SetActive(enableDeleteMode || IsFilterActive());
        SetSlotLock(enableDeleteMode);
    }

    protected void SetSlotLock(bool isLock)
    {
        selectButton.SetButtonLock(isLock);
    }

    void SetJobCode(int jobCode)
    {
        jobNameSprite.cachedGameObject.SetActive(true);
        // Job code 3 gives the sprite name "job3".
        jobNameSprite.spriteName = "job" + jobCode;
        jobNameSprite.MakePixelPerfect();
    }

    void SetExpire(int expireAt)
    {
        // 0 means no deletion time is set.
        if (expireAt == 0)
        {
            ExpireAt = null;
            RefreshFilter();
            expireRoot.SetActive(false);
            return;
        }

        ExpireAt = UnixTime.Convert(expireAt);
        RefreshFilter();
        expireRoot.SetActive(true);
    }

    protected virtual bool IsFilterActive()
    {
        return ExpireAt != null;
    }

    protected bool IsDeleting()
    {
        return ExpireAt != null;
    }

    public void RefreshFilter()
    {
        filterRoot.SetActive(IsFilterActive());
    }

    protected void ActivateFilter(bool isActive)
    {
        filterRoot.SetActive(isActive);
    }

}
