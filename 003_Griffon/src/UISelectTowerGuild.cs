/*
 * Window offering three alliances. Each select handler looks up the alliance record by ID and asks
 * for confirmation; on OK it stores the ID in SelectAllianceCode and closes. Open resets that
 * value to null, so after closing it is non-null only if the player confirmed a choice. The
 * description handlers open a character drama window.
 */
using Solleren.Griffon.Network;
using UnityEngine;

public class UISelectTowerGuild : WindowBase
{
    [SerializeField]
    private WindowBase colliderWnd = null;

    [SerializeField]
    private WindowBase selectWnd = null;

    public int? SelectAllianceCode { get; private set; }

    /// <summary>
    /// Children start inactive; Open opens the collider and select sub-windows.
    /// </summary>
    private void Awake()
    {
        gameObject.SetActiveForChildren(false);
    }
   
    public override void Open()
    {
        this.SelectAllianceCode = null;
        
        ManageOpen();
        
        OpenWnd(this.colliderWnd);
        OpenWnd(this.selectWnd);
    }

    public override void Close()
    {
        ManageClose();

        CloseWnd(this.colliderWnd);
        CloseWnd(this.selectWnd);
    }

    private void OnSelect1( GameObject gameobject )
    {
        this.RequestJoin(1);
    }
    
    private void OnSelect2( GameObject gameobject )
    {
        this.RequestJoin(2);
    }

    private void OnSelect3(GameObject gameobject)
    {
        this.RequestJoin(3);
    }

    private void RequestJoin(int id)
    {
        GriffonData.AllianceTableData data = DatabaseAsset.GetInstance().GetAllianceTableData(id);

        // An unknown ID is logged and no dialog is shown.
        if (data == null)
        {
            Logger.Error("alliance not found id for :" + id);
            return;
        }
        
        // Cancel has no callback, so nothing is stored and the window stays open.
        CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(58, 2021), data.name), () =>
        {
            this.SelectAllianceCode = id;
            Close();
        }, null);
    }

    private void OnDescription1(GameObject gameobject)
    {
        this.PlayDescription(CharacterDramaConstants.JoinGuild, 110);
    }

    private void OnDescription2(GameObject gameobject)
    {
        this.PlayDescription(CharacterDramaConstants.JoinGuild, 120);
    }

    private void OnDescription3(GameObject gameobject)
    {
        this.PlayDescription(CharacterDramaConstants.JoinGuild, 130);
    }

    private void PlayDescription(int id, int index)
    {
        WindowManager.PerformedToCreateAndWindow<UICharacterDrama>((wnd) =>
        {
            wnd.Request(id, index);
        }, Window.WindowIndex.CharacterDrama);
    }
}
