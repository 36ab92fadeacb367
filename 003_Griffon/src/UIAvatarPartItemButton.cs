/*
 * A selectable button in the avatar part list. UpdateButtonStatus binds one item's table data and
 * checks it against the owned and currently equipped code lists. From these it toggles the
 * not-owned filter, the free-for-first balloon, the equipped mark and the price. It also sets the
 * gender icon and writes the item's sort order into its UILineUpItem. Ownership and equipped state
 * are later read back from the visibility of those objects rather than stored separately.
 */
using UnityEngine;
using System.Collections.Generic;
using GriffonData;
using Griffon.Models;

public class UIAvatarPartItemButton : GriffonBehaviour {
	public enum AvatarButtonStatus{
		BoughtOut,
		Buyable
	}

	public AvatarItemTableData AvatarItemData{ get; private set;}

	[SerializeField]	private GameObject	ButtonFilter = null;
	[SerializeField]	private GameObject	FreeForFirstBalloon = null;
	[SerializeField]	private GameObject	NowActiveMark = null;
	[SerializeField]	private UILabel		StoneLabel = null;
	[SerializeField]	private UISprite	IconSprite = null;
	[SerializeField]	private StringData	MaleSpriteFormat = null;
	[SerializeField]	private StringData	FemaleSpriteFormat = null;
	[SerializeField]	private GameObject	PriceRoot = null;
	[SerializeField]	private StringData	PriceFormat = null;
	[SerializeField]	private GameButton	myButton = null;

	private string MaleIconName;
	private string FemaleIconName;

	/// <summary>
	/// Clear only drops the data: the visuals from the last UpdateButtonStatus stay as they are,
	/// and IsBlankButton then reports true.
	/// </summary>
	public void Clear() { AvatarItemData = null; }
	public bool IsBlankButton() { return AvatarItemData == null; }

    private string GetSpriteName( StringData formatData, uint modelID )
    {
        var formatString = StringTableHelper.GetStringData( formatData );
        return string.Format( formatString, modelID );
    }

	public void UpdateButtonStatus( AvatarItemTableData _avatarData,
                                    bool isFreeForFirstPart,
                                    List<int> hasItems,
                                    List<int> nowSetItems ) {
        AvatarItemData = _avatarData;

        // 当該ブロックでのアバターデータ
        bool nowHas     = hasItems.Exists( has => has == AvatarItemData.code );
        bool nowSetting = nowSetItems.Exists( now => now == AvatarItemData.code );

        UpdateSpriteName();

        SetBoughtOut( nowHas );
        // The balloon needs the item to be unowned, flagged free_for_first in the table, and on a
        // part that the caller reports as still eligible.
        SetFreeForFirst( !nowHas && AvatarItemData.free_for_first && isFreeForFirstPart );
        UpdateGender();
        SetNowPart( nowSetting );
        // Owned items hide the price root; unowned ones show the stone price.
        if ( !nowHas ){
            UpdatePrice();
        }else{
            HidePrice();
        }

        UpdateLineupIndex();
	}

    private void UpdateSpriteName()
    {
        MaleIconName    = GetSpriteName( MaleSpriteFormat, AvatarItemData.model_id);
        FemaleIconName  = GetSpriteName( FemaleSpriteFormat, AvatarItemData.model_id);
    }

    private void    SetBoughtOut( bool boughtOut ) { UIUtility.SetActive(   ButtonFilter, !boughtOut ); }
    /// <summary>
    /// Ownership is read back from the filter, which SetBoughtOut hid for an owned item.
    /// </summary>
    public bool     IsBoughtOut( )                 { return !   ButtonFilter.IsActiveInHierarchy();  }

    private void    SetFreeForFirst( bool free_for_first ){ UIUtility.SetActive( FreeForFirstBalloon, free_for_first ); }

    private void    SetNowPart( bool nowActive ){ UIUtility.SetActive( NowActiveMark, nowActive ); }
    /// <summary>
    /// Reads back the mark that SetNowPart toggles for the currently equipped item.
    /// </summary>
    public bool     IsNowPart( ) { return NowActiveMark.IsActiveInHierarchy(); }

    private void    UpdatePrice(){
		UIUtility.SetActive(PriceRoot, true);
		StoneLabel.text = string.Format( StringTableHelper.GetStringData( PriceFormat ), AvatarItemData.stone);
	}

	private void	HidePrice(){
		UIUtility.SetActive(PriceRoot, false);
	}

    private void UpdateGender( ){
        // Leaves the sprite alone when it already shows the right name, so MakePixelPerfect is not
        // called again on every refresh.
        if ( IconSprite.spriteName.CompareTo( (AvatarItemData.gender==Solleren.Griffon.Network.GENDER.MALE)?MaleIconName:FemaleIconName )==0 ){ return; }

		IconSprite.spriteName = (AvatarItemData.gender==Solleren.Griffon.Network.GENDER.MALE)?MaleIconName:FemaleIconName;
		IconSprite.MakePixelPerfect( );
    }

	public void SetSelect( bool isSelect ) {
        myButton.SetButtonSelect( isSelect );
	}

    public bool IsSelected()
    {
        return myButton.IsSelected();
    }

    // ラインナップに反映
    private void UpdateLineupIndex()
    {
        // Expects a UILineUpItem on the same GameObject; the list order comes from the table's
        // alignment_sequence.
        UILineUpItem comp = this.gameObject.GetComponent<UILineUpItem>();
        comp.m_listIndex = (int)AvatarItemData.alignment_sequence;
    }

    public int GetLineupIndex( )
    {
        return (int)AvatarItemData.alignment_sequence;
    }
}
