/*
 * Search form for finding guilds by name and by enquete answers for age, play style and time zone.
 * Open sets the enquete's list resources before Setup builds the list. Close clears the name and
 * closes the enquete and any pickup window, and the enquete list itself is deleted only in Closed.
 * A successful search switches the guild menu to the list of found guilds.
 */
using Game;
using Game.NewResources;
using Griffon.Models;
using System;
using UnityEngine;



public class UIGuildFindGuild : WindowBase
{
    [SerializeField]
    private UIGuildSetEnquete setEnquete;
    [SerializeField]
    private UIInput nameInput;

    private UIGuildPickupGuild pickupGuild;

    public override void Open()
    {
        base.Open();

        setEnquete.ListResourceID = ResourceID.CommonSelectList;
        setEnquete.ListItemResourceID = ResourceID.CommonSelectListButton;
        setEnquete.Setup();
    }

    public override void Close()
    {
        nameInput.text = String.Empty;
        setEnquete.Close();

        WindowBase.CloseWnd(pickupGuild);

        base.Close();
    }

    protected override void Closed()
    {
        setEnquete.DeleteList();
        base.Closed();
    }

    #region Events

    private void OnDecision(GameObject gameobject)
    {
        // An empty name field is sent as null rather than as an empty string.
        string name = string.IsNullOrEmpty(nameInput.text) ? null : nameInput.text;
        int age = (int)setEnquete.Age;
        int playStyle = (int)setEnquete.PlayStyle;
        int timeZone = (int)setEnquete.TimeZone;
        // The fourth argument is always null here; the enquete values are sent as their integer
        // values.
        FindGuildModel.RequestFindGuild(age, playStyle, timeZone, null, name, (FindGuildModel obj) =>
        {
            UIGuildMenu.Get(window =>
            {
                window.OpenByType(UIGuildMenu.GuildDisplayType.FindGuildList);
            });
        });
    }

    private void OnPickupGuild(GameObject gameobject)
    {
        WindowGenerator.WindowResourceAction(component =>
        {
            pickupGuild = component;
        }, component =>
        {
            WindowBase.OpenWnd(pickupGuild);
        }, pickupGuild, ResourceID.GuildPickupGuild, gameObject.transform.parent.gameObject);
    }

    private void OnSubmitName()
    {
    }

    #endregion
}
