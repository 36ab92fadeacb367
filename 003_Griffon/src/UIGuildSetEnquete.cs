/*
 * Shows a guild's four survey settings (age range, play style, time zone and automatic member
 * acceptance) in labels and lets the user change each one through a single shared pop-up select
 * list. Setup writes the given values into both the labels and the read-only properties, and the
 * owning window reads those properties back when it sends. A field button calls OpenSelectList,
 * which records the field in selectingEnquete, rebuilds selectItemList and hands the list to
 * WindowGenerator together with SetupWindowAction and OpenWindowAction. The list then gets its row
 * count from OnListOpened and each row from OnListUpdateItem. OnListSelectItem writes the chosen
 * row back into the recorded field.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.NewResources;
using Griffon.Models;
using Solleren.Griffon.Network;

public partial class UIGuildSetEnquete : GriffonBehaviour
{
    /// <summary>
    /// One row of the select list: the text shown and the field's enum value as an int, which
    /// OnListSelectItem casts back when the row is picked.
    /// </summary>
    private class ListParam
    {
        public ListParam(string text, int index)
        {
            Text = text;
            Index = index;
        }

        public string Text { get; set; }
        public int Index { get; set; }
    }

    /// <summary>
    /// Which field the open select list is editing.
    /// </summary>
    enum Enquete
    {
        Age,
        PlayStyle, 
        TimeZone, 
        AutoMember,
    }

    [SerializeField]
    private UILabel ageLabel;
    [SerializeField]
    private UILabel playStyleLabel;
    [SerializeField]
    private UILabel timeZoneLabel;
    [SerializeField]
    private UILabel autoMemberLabel;

    /// <summary>
    /// Leaves the "not selected" age out of the age list.
    /// </summary>
    [SerializeField]
    private bool disableNoSelect;

    /// <summary>
    /// Z position passed to the select list in SetupWindowAction.
    /// </summary>
    [SerializeField]
	private float listPositionZ = -50f;
    
    /// <summary>
    /// Rows for the field being chosen; cleared and refilled on each OpenSelectList and read by
    /// OnListOpened and OnListUpdateItem.
    /// </summary>
    private List<ListParam> selectItemList = new List<ListParam>();

    private UICommonSelectList selectList;
    /// <summary>
    /// Null while no choice is pending, and OnListSelectItem ignores taps then; it is set back to
    /// null after a choice is applied.
    /// </summary>
    private Enquete? selectingEnquete;

    #region Property
    /// <summary>
    /// Both IDs must be set before a field button is pressed, since OpenSelectList passes
    /// ListResourceID to WindowGenerator and SetupWindowAction copies ListItemResourceID to the
    /// list.
    /// </summary>
    public ResourceID ListResourceID { get; set; }
    public ResourceID ListItemResourceID { get; set; }
    public ENQUETE_AGE Age { get; private set; }
    public ENQUETE_PLAY_STYLE PlayStyle { get; private set; }
    public ENQUETE_TIME_ZONE TimeZone { get; private set; }
    public bool AutoMember { get; private set; }

    #endregion    
		
	#region PublicMethod

    public void Setup(ENQUETE_AGE age, ENQUETE_PLAY_STYLE play_style, ENQUETE_TIME_ZONE time_zone, bool auto_member)
    {
        {
            var age_text = GuildInfoModel.GetEnqueteAgeText(age);
            ageLabel.text = age_text;
            this.Age = age;
        }
        
        {
            var playstyle_text = GuildInfoModel.GetEnqueteStyleText(play_style);
            playStyleLabel.text = playstyle_text;
            this.PlayStyle = play_style;
        }

        {
            var zone_text = GuildInfoModel.GetEnqueteTimeZoneText(time_zone);
            timeZoneLabel.text = zone_text;
            this.TimeZone = time_zone;
        }

        // The auto-member label is optional; without it AutoMember keeps its previous value
        // instead of taking the argument.
        if (autoMemberLabel != null)
        {
            var autoMemberText = GuildInfoModel.GetAutoMemberText(auto_member);
            autoMemberLabel.text = autoMemberText;
            this.AutoMember = auto_member;
        }
    }

    public void Setup()
    {
        // Re-shows the stored values but passes true for auto-member, so AutoMember becomes true
        // whenever the label exists.
        Setup(this.Age, this.PlayStyle, this.TimeZone, true);
    }

    public void Close()
    {
        // Only closes the list; the component stays in selectList and is reused by the next
        // OpenSelectList.
        if (selectList != null)
        {
            WindowBase.CloseWnd(selectList);
        }
    }

    public void DeleteList()
    {
        if (selectList != null)
        {
            selectList.DeleteThisObject();
            // Cleared so that the next OpenSelectList hands WindowGenerator null rather than a
            // destroyed component.
            selectList = null;
        }
    }

    #endregion

    #region ResponseMethod
    private void OnListOpened(WindowBase window)
    {
        UICommonSelectList list = window as UICommonSelectList;
        if (list == null)
        {
            return;
        }

        // Only the count is passed here; the list asks OnListUpdateItem for each row's contents.
        list.UpdateList(selectItemList.Count);
    }

    private void OnListSelectItem(UIListItemBase item)
    {
        if(selectingEnquete == null) 
        {
            return;
        }

        UICommonSelectListButton button = item as UICommonSelectListButton;
        if (button == null) 
        {
            return;
        }

        // button.Index holds the ListParam index, so picking the row built from ENQUETE_PLAY_STYLE
        // value 2 sets PlayStyle back to 2; for auto-member, row 0 gives false and row 1 gives
        // true.
        switch ((Enquete)selectingEnquete)
        {
        case Enquete.Age:
            {
                ageLabel.text = button.ButtonText;
                this.Age = (ENQUETE_AGE)button.Index;
            }
            break;

        case Enquete.PlayStyle:
            {
                playStyleLabel.text = button.ButtonText;
                this.PlayStyle = (ENQUETE_PLAY_STYLE)button.Index;
            }
            break;

        case Enquete.TimeZone:
            {
                timeZoneLabel.text = button.ButtonText;
                this.TimeZone = (ENQUETE_TIME_ZONE)button.Index;
            }
            break;

        case Enquete.AutoMember:
            {
                autoMemberLabel.text = button.ButtonText;
                this.AutoMember = button.Index != 0;
            }
            break;
        }

        WindowBase.CloseWnd(selectList);
        selectingEnquete = null;
    }

    private void OnListUpdateItem(UIListItemBase item, int index)
    {
        // Row objects past the current entry count are closed, so any row without an entry stays
        // hidden.
        if (index < selectItemList.Count)
        {
            var list_item = item as UICommonSelectListButton;
            if (list_item != null)
            {
                list_item.ButtonText = selectItemList[index].Text;
                list_item.Index = selectItemList[index].Index;
            }
            WindowBase.OpenWnd(item);
        }
        else
        {
            WindowBase.CloseWnd(item);
        }
    }
    #endregion

    #region Callback
    private void OnAge(GameObject gameobject)
    {
        OpenSelectList(Enquete.Age);
    }

    private void OnPlayStyle(GameObject gameobject)
    {
        OpenSelectList(Enquete.PlayStyle);
    }

    private void OnTimeZone(GameObject gameobject)
    {
        OpenSelectList(Enquete.TimeZone);
    }

    private void OnAutoMember(GameObject gameobject)
    {
        OpenSelectList(Enquete.AutoMember);
    }
    
    private void SetupWindowAction(UICommonSelectList component)
    {
        this.selectList = component;
		// Hooks this control's handlers to the list; selectList is the same component that Close
		// later closes and DeleteList destroys.
		this.selectList.ActionOnOpened += OnListOpened;
		this.selectList.OnSelectListItem += OnListSelectItem;
		this.selectList.OnUpdateListItem += OnListUpdateItem;
		this.selectList.ItemResourceID = this.ListItemResourceID;
		this.selectList.SetPositionZ(this.listPositionZ);
    }

    private static void OpenWindowAction(UICommonSelectList component)
    {
        WindowBase.OpenWnd(component);
    }

    /// <summary>
    /// Lists every value of the asked field (no "not selected" age while disableNoSelect is on)
    /// and opens the select list on it, creating the list the first time.
    /// </summary>
    private void OpenSelectList(Enquete enquete)
    {
        selectingEnquete = enquete;
        selectItemList.Clear();
        switch (enquete)
        {
        case Enquete.Age:
            // Rows follow the order Enum.GetValues returns, which is by underlying value, and each
            // row's index is that value.
            foreach (ENQUETE_AGE age in System.Enum.GetValues(typeof(ENQUETE_AGE)))
            {
                if (!(disableNoSelect && age == ENQUETE_AGE.NOT_SELECT))
                {
                    selectItemList.Add(new ListParam(GuildInfoModel.GetEnqueteAgeText(age), (int)age));
                }
            }
            break;
        case Enquete.PlayStyle:
            foreach (ENQUETE_PLAY_STYLE style in System.Enum.GetValues(typeof(ENQUETE_PLAY_STYLE)))
            {
                selectItemList.Add(new ListParam(GuildInfoModel.GetEnqueteStyleText(style), (int)style));
            }
            break;
        case Enquete.TimeZone:
            foreach (ENQUETE_TIME_ZONE zone in System.Enum.GetValues(typeof(ENQUETE_TIME_ZONE)))
            {
                selectItemList.Add(new ListParam(GuildInfoModel.GetEnqueteTimeZoneText(zone), (int)zone));
            }
            break;
        case Enquete.AutoMember:
            // Auto-member has two fixed rows, false as 0 and true as 1, matching the Index != 0
            // test in OnListSelectItem.
            selectItemList.Add(new ListParam(GuildInfoModel.GetAutoMemberText(false), 0));
            selectItemList.Add(new ListParam(GuildInfoModel.GetAutoMemberText(true), 1));
            break;
        }
        // selectList is null on first use and after DeleteList; SetupWindowAction is what stores
        // the component that comes back.
        WindowGenerator.WindowResourceAction<UICommonSelectList>(SetupWindowAction, OpenWindowAction, selectList, ListResourceID, gameObject);
    }
    #endregion
}
