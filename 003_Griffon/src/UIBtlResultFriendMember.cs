/*
 * Fills one row of the friend-suggestion list from a FriendInfo and forwards friend requests for
 * that player. Setup writes the name, power, leader level, job icon, alliance icon and comment,
 * and stores the callback. OnRequest locks the button, swaps its label text, then calls the stored
 * callback with the friend's Id. Setup must run before OnRequest, because only Setup assigns the
 * info and the callback.
 */
using Solleren.Griffon.Network;
using UnityEngine;

public class UIBtlResultFriendMember : MonoBehaviour
{
    [SerializeField]
    private UISprite AllianceIcon;
    [SerializeField]
    private UIJobIcon JobIcon;
    [SerializeField]
    private UILabel NameLabel;
    [SerializeField]
    private UILabel BattlePotential;
    [SerializeField]
    private UILabel BattleLevelLabel;
    [SerializeField]
    private GameButton requestButton;
    [SerializeField] private UILabel requestButtonLabel;
    [SerializeField] private UILabel commentLabel;

    [SerializeField] public UILineUpItem LineUpItem;
    [SerializeField] public UIDragPanelContents PanelContents;

    FriendInfo friendInfo;
    private System.Action<int> onRequest;

    public void Setup (FriendInfo info, System.Action<int> OnRequest)
    {
        friendInfo = info;

        NameLabel.text = info.Name;
        BattlePotential.text = info.TotalPower.ToString();
        BattleLevelLabel.text = info.LeaderCharacterLevel.ToString();
        // When the leader job code is missing, the icon is cleared instead of casting a null
        // value.
        if(info.LeaderCharacterJobCode != null)
        {
            JobIcon.SetJob((JOB)info.LeaderCharacterJobCode);
        }
        else
        {
            JobIcon.SetJob(null);
        }
        
        // アライアンスアイコン
        UIUtility.SetActive(AllianceIcon.gameObject, info.MasterAllianceCode != null);
        if (info.MasterAllianceCode != null)
        {
            UIWantedGuildListItem.SetAllianceImage(AllianceIcon, (int)info.MasterAllianceCode);
        }

        commentLabel.text = info.Comment;

        onRequest = OnRequest;
    }

    // フレンド申請ボタン
    void OnRequest()
    {
        // The button is locked before the callback runs, so the same row cannot send further
        // requests.
        requestButton.SetButtonLock(true);
        if (requestButtonLabel != null)
        {
            requestButtonLabel.text = StringTableHelper.GetStringData(79, 10);
        }
        onRequest(friendInfo.Id);
    }
}
