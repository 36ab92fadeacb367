/*
 * Keeps one row per party member of InstancePartyModel. While enabled, it listens for the model's
 * created, exit and update events and rebuilds on each, and it also rebuilds right away on enable.
 * UpdateMember reuses row components found under this object and instantiates memberItemPrefab
 * under the lineup when there are more members than rows. It hides rows left over and then
 * repositions the lineup.
 */
using Game;
using Griffon;
using Griffon.Models;
using UnityEngine;

public class UIInstancePartyList : WindowBase
{
    [SerializeField]
    private UILineUp lineup;
    [SerializeField]
    private GameObject memberItemPrefab;

    private void OnEnable()
    {
        //  更新の登録
        var model = InstancePartyModel.Get();
        model.OnCreatedParty += OnCreatedParty;
        model.OnPartyExit += OnPartyExit;
        model.OnUpdateParty += OnUpdateParty;

        // Rebuilding on enable covers changes that happened while the list was disabled and not
        // subscribed.
        UpdateMember(InstancePartyModel.Get());
    }

    protected override void OnDisable()
    {
        //  更新の解除
        var model = InstancePartyModel.Get();
        // Mirrors the subscriptions in OnEnable, so a disabled list no longer rebuilds on model
        // events.
        model.OnCreatedParty -= OnCreatedParty;
        model.OnPartyExit -= OnPartyExit;
        model.OnUpdateParty -= OnUpdateParty;

        base.OnDisable();
    }

    private void OnCreatedParty(InstancePartyModel model)
    {
        UpdateMember(model);
    }

    private void OnPartyExit(InstancePartyModel model)
    {
        UpdateMember(model);
    }

    private void OnUpdateParty(InstancePartyModel model)
    {
        UpdateMember(model);
    }

    private void UpdateMember(InstancePartyModel model)
    {
        // Without includeInactive, rows deactivated by Hide(true) are not returned, so they are
        // neither counted nor reused here.
        var partyListItemList = gameObject.GetComponentsInChildren<UIInstancePartyListItem>();
        
        int itemCount = partyListItemList.Length;
        int partyIndex = 0;
        foreach( var memberInfo in model.PartyList )
        {
            UIInstancePartyListItem item = null;
            if (itemCount <= partyIndex)
            {
                var itemObject = (GameObject)MonoBehaviour.Instantiate(memberItemPrefab);
                if (itemObject != null)
                {
                    // The new row is parented to the lineup first, and then its local position and
                    // scale are copied from the prefab.
                    itemObject.transform.parent = lineup.transform;
                    itemObject.transform.localPosition = memberItemPrefab.transform.localPosition;
                    itemObject.transform.localScale = memberItemPrefab.transform.localScale;
                    item = itemObject.GetComponent<UIInstancePartyListItem>();
                }
                else
                {
                    // If instantiation yields nothing, the update stops here, with no hiding of
                    // extra rows and no reposition.
                    return;
                }
            }
            else
            {
                item = partyListItemList[partyIndex];
            }

            //ここ同期処理
            item.LineupIndex = (int)memberInfo.ObjectID;
            item.Hide(false);
            // Row details are looked up by ObjectID in the chat room member list rather than taken
            // from the party entry.
            item.UpdateInfo( ChatRoomMemberListModel.Get().GetMember(memberInfo.ObjectID) );
            partyIndex++;
        }

        //  残りのUIを非アクティブに
        for (; partyIndex < itemCount; ++partyIndex)
        {
            // Members fewer than found rows: the surplus rows are deactivated instead of
            // destroyed.
            partyListItemList[partyIndex].Hide(true);
        }

        UpdateLine();
    }

    //  ライン更新
    private void UpdateLine()
    {
        if (lineup != null)
        {
            lineup.Reposition();
        }
    }
}
