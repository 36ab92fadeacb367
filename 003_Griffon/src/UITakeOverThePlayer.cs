/*
 * Takeover screen where the player enters a player ID and password. Open clears both fields.
 * OnDecision checks that each field is filled, shows a confirmation that includes both values, and
 * on OK sends them through AccountModel.RequestChangeTrains. On success it shows a completion
 * message and closes. A support button opens a web view page.
 */
using UnityEngine;

using Griffon;
using Griffon.Models;

/// <summary>
/// 引き継ぎサブ画面.
/// </summary>
public class UITakeOverThePlayer : WindowBase
{
#region Member

    [SerializeField]
    private UIInput playerIdInput;

    [SerializeField]
    private UIInput passwordInput;
    
    [SerializeField]
    private UILineUp buttonLineup;

    /// <summary>
    /// サポートボタン
    /// </summary>
    [SerializeField]
    private GameObject supportButton;
#endregion

    private void Start()
    {
        supportButton.SetActive(true);
        buttonLineup.Reposition();
    }

#region WindowBase

    public override void Open()
    {
        base.Open();
        // Both fields are cleared on every Open, so earlier input isn't reused.
        playerIdInput.text = string.Empty;
        passwordInput.text = string.Empty;
    }

    public override void Close()
    {
        base.Close();
    }

    private void OnDestroy()
    {
    }

    private void OnClose(GameObject gameobject)
    {
        Close();
    }

#endregion

#region Button callback

    private void OnDecision(GameObject gameobject)
    {
        string ticket = playerIdInput.text;
        string pass = passwordInput.text;

        // Each empty field has its own message and stops here.
        if (string.IsNullOrEmpty(ticket)) {
            CommonDialog.Open_Ok(
                StringTableHelper.GetStringData(6u, 1000u),
                null);
            return;
        }
        if (string.IsNullOrEmpty(pass)) {
            CommonDialog.Open_Ok(
                StringTableHelper.GetStringData(6u, 1001u),
                null);
            return;
        }

        // String table format taking the player ID and password as its arguments.
        string message = string.Format(
            StringTableHelper.GetStringData(6u, 1002u),
            ticket, pass);
        CommonDialog.Open_OkCancel(message, () =>
        {
            // Runs only on OK; the window closes only in the success callback.
            AccountModel.Get().RequestChangeTrains(ticket, pass, () =>
            {
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(6u, 1003u), null);
                Close();
            });
        }, null);
    }

    /// <summary>
    /// サポート
    /// </summary>
    private void OnSupport()
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.TakeOverSupport));
    }

    private void OnSubmitPassword()
    {

    }

    private void OnSubmitPlayerID()
    {

    }

#endregion
}
