/*
 * Friend-search panel: it supplies the search model and the Search row type. Its refresh sends a
 * name search from the input field, and tapping the decide button runs that refresh.
 */
using UnityEngine;
using Griffon.Models;

public class UIFriendSearch : UIFriendMemberListBase
{
    [SerializeField]
    private UIInput nameInput;
    [SerializeField]
    private UILabel nameLabel;

    protected override MemberInfoListModel GetListModel()
    {
        return FriendSearchModel.Get();
    }

    protected override UIFriendMemberListItem.ItemType GetListItemType()
    {
        return UIFriendMemberListItem.ItemType.Search;
    }

    protected override void UpdateRequest()
    {
        var name = this.nameInput.text;
        // An empty or null name sends no search request.
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        FriendSearchModel.Get().Request(name, obj => { });
    }

    public override void Open()
    {
        // Clears the name label before the base open.
        this.nameLabel.text = string.Empty;
        base.Open();
    }

    private void OnSubmitName()
    {
    }

    /// <summary>
    /// 決定ボタンタップ
    /// </summary>
    private void OnNameDicision(GameObject gameobject)
    {
        OnSubmitName();
        this.UpdateRequest();
    }
}
