/*
 * Shows the full content of one received or sent mail in a window and sends its protect, delete,
 * reply, receiver-list and receive actions to the mail's ParentModel. SetReceivedMailID or
 * SetSendMailID finds the mail in MailModel by id, subscribes to its update and dispose events and
 * makes sure it is drawn. RemoveMailModelInfo drops that binding before each new one and on Close
 * and OnDestroy. Received mail turns on the received-mail button group and sent mail turns on the
 * sent-mail group, so one window serves both kinds. Unlike the list row, present icons show
 * whether or not the present was received. The static sprite-name helpers here are shared with
 * UIMailBoxListItem.
 */
using System.Collections.Generic;
using Game.NewResources;
using UnityEngine;

/// <summary>
/// 메일 상세보기.
/// 보낸메일인지 받은메일인지 체크하여 버튼의 필터를 적용한다.
/// </summary>
public class UIMailDetail : WindowBase
{
    // 메일의 제목, 본문.
    [SerializeField]
    private UILabel mailTypeLabel;
    [SerializeField]
    private UILabel destinationLabel;
    [SerializeField]
    private UILabel timeLabel;
    [SerializeField]
    private UILabel titleLabel;
    [SerializeField]
    private UILabel contentLabel;

    // 받은 메일인지를 나타내기 위한 객체.
    [SerializeField]
    private GameObject receivedMailButtonParent = null;
    [SerializeField]
    private GameObject sendMailButtonParent = null;

    // 보냈던 이들의 리스트.
    [SerializeField]
    private GameButton sendDestinationListButton;
    // 답장하기.
    [SerializeField]
    private GameButton replyButton;
    // 받기.
    [SerializeField]
    private GameButton receiveButton;
    [SerializeField]
    private UILabel receiveButtonLabel;
    // 삭제.
    [SerializeField]
    private GameButton receivedMailDeleteButton;
    [SerializeField]
    private GameButton sendMailDeleteButton;

    // 보호.
    [SerializeField]
    private UICheckbox protectCheckBox = null;

    // 소유 아이템을 표시하기 위한 루트 프리팹.
    [SerializeField]
    private UIItemIconRoot equipItemIconRoot;
    [SerializeField]
    private UIStackItemIconRoot stackItemIconRoot;

    // 열림, 답장가능 아이콘.
    [SerializeField]
    private UISprite mailIcon;
    [SerializeField]
    private UISprite presentIcon;
    [SerializeField]
    private UISprite replyIcon;
    [SerializeField]
    private UISprite cpIcon;
    [SerializeField]
    private UISprite goldIcon;

    // 아이템 명을 표시하기 위한 것.
    [SerializeField]
    private UILabel presentNameLabel;

    /// <summary>
    /// At most one of these is non-null. Both are cleared by RemoveMailModelInfo or by the model's
    /// OnDispose.
    /// </summary>
    Griffon.Models.ReceivedMailModelInfo    receivedMailInfo    = null;
    Griffon.Models.SendMailModelInfo        sendMailInfo        = null;

    /// <summary>
    /// 오픈
    /// </summary>
    public override void Open()
    {
        // Fires the same trigger as Close, but before base.Open rather than after.
        EventTriggerExtensions.Event_Mail_Exit_Detail(new EventTrigger());
        base.Open();
        
    }

	/// <summary>
	/// 윈도우 상태 클로즈.
	/// </summary>
	public override void Close()
    {
        RemoveMailModelInfo();

        base.Close();

        // Runs after base.Close, when the window is already unbound from any mail.
        EventTriggerExtensions.Event_Mail_Exit_Detail(new EventTrigger());
    }

    /// <summary>
    /// 파괴
    /// </summary>
    void OnDestroy()
    {
        // Prevents model events from calling back into a destroyed window.
        RemoveMailModelInfo();
    }

    /// <summary>
    /// 메일 정보 리스너 삭제
    /// </summary>
    private void RemoveMailModelInfo()
    {
        if (receivedMailInfo != null)
        {
            receivedMailInfo.OnMailUpdate -= UpdateReceivedMail;
            receivedMailInfo.OnDispose -= OnReceivedMailModelInfoDispose;
            receivedMailInfo = null;
        }

        if (sendMailInfo != null)
        {
            sendMailInfo.OnMailUpdate -= UpdateSendMail;
            sendMailInfo.OnDispose -= OnSendMailModelInfoDispose;
            sendMailInfo = null;
        }
    }

    /// <summary>
    /// 수신 메일 모델 파괴시 처리
    /// </summary>
    private void OnReceivedMailModelInfoDispose()
    {
        receivedMailInfo = null;
    }

    /// <summary>
    /// 송신 메일 모델 파괴시 처리
    /// </summary>
    private void OnSendMailModelInfoDispose()
    {
        sendMailInfo = null;
    }

    /// <summary>
    /// 수신 메일 모델 정보 설정.
    /// </summary>
    /// <param name="mail_id"></param>
    public void SetReceivedMailID(int? mail_id)
    {
        // A null id, or an id not found in MailModel, leaves the current binding and display
        // unchanged.
        if (mail_id.HasValue == false)
            return;

        Griffon.Models.ReceivedMailModelInfo info = Griffon.Models.MailModel.Get().FindReceivedMailInfo(mail_id.Value);
        if (info == null)
            return;

        // The old binding is dropped only after the new mail is known to exist.
        RemoveMailModelInfo();

        info.OnMailUpdate += UpdateReceivedMail;
        info.OnDispose += OnReceivedMailModelInfoDispose;
        receivedMailInfo = info;

        // Subscribing before ReadMail matters: when ReadMail returns true, no manual draw is made
        // here, so the window is drawn only through the OnMailUpdate handler added above.
        if (info.ParentModel.ReadMail(info) == false)
        {   // 읽음 처리 하지 못했다면 갱신처리 되지 않으므로 수동으로 갱신 처리를 수행한다.
            UpdateReceivedMail(info);
        }
    }

    /// <summary>
    /// 송신 메일 모델 정보 설정.
    /// </summary>
    /// <param name="mail_id"></param>
    public void SetSendMailID(int? mail_id)
    {
        if (mail_id.HasValue == false)
            return;

        Griffon.Models.SendMailModelInfo info = Griffon.Models.MailModel.Get().FindSendMailInfo(mail_id.Value);
        if (info == null)
            return;

        RemoveMailModelInfo();

        info.OnMailUpdate += UpdateSendMail;
        info.OnDispose += OnSendMailModelInfoDispose;
        sendMailInfo = info;

        // Sent mail has no read step, so it is always drawn directly.
        UpdateSendMail(info);
    }

    /// <summary>
    /// 보낸이, 시각, 제목, 본문, 상장유무 설정.
    /// </summary>
    void UpdateReceivedMail(Griffon.Models.ReceivedMailModelInfo info)
    {
        // 보낸이
        destinationLabel.text   = info.SenderName;
        // 수신시각
        timeLabel.text          = string.Format("{0:d2}/{1:d2} {2:d2}:{3:d2}",
                                                info.CreatedAt.Month, info.CreatedAt.Day, info.CreatedAt.Hour, info.CreatedAt.Minute);
        // 제목
        titleLabel.text         = info.Subject;
        // 본문
        contentLabel.text       = info.Content;
        // 보류.
        protectCheckBox.isChecked = info.Locked;

        // 받은 메일이라면 보내는 이의 리스트 버튼은 비활성화.
        sendDestinationListButton.gameObject.SetActive(false);
        mailTypeLabel.text = StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, 5);

        // 받은 메일이라면 버튼필터 재세팅 및 설정
        receivedMailButtonParent.SetActive(true);
        // Reply is locked when replies are not allowed, and delete is locked while the mail is
        // protected.
        replyButton.SetButtonLock(!info.Replyable);
        receivedMailDeleteButton.SetButtonLock(info.Locked);

        sendMailButtonParent.SetActive(false);

        // Cleared before the present helpers because each one with a value overwrites it; the last
        // wins in the order gold, CP, stack item, equipment.
        presentNameLabel.text = string.Empty;

        if (info.IsPresent)
        {
            receiveButton.gameObject.SetActive(true);
            receiveButton.SetButtonLock(info.Received);

            // The button text is string ID 15 after the present is received and 14 before; the
            // button is also locked once received.
            int displayStringID = info.Received == true ? 15 : 14;
            receiveButtonLabel.text = StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, (uint)displayStringID);

            // 장비 아이템
            SetMailPresentEquipItem(info.MasterItemCode, info.PresentItemId, info.ParentModel.ReceivedEquipItemList);

            // 교환 아이템
            SetMailPresentStackItem(info.PresentStackedItemCode, info.PresentStackedItemCount);

            // CP
            SetMailPresentCp(info.PresentCp);

            // GOLD
            SetMailPresentGold(info.PresentGold);

            presentIcon.gameObject.SetActive(true);

            presentIcon.spriteName = GetPresentIconSpriteName(info.Received);
        }
        else
        {
            presentIcon.gameObject.SetActive(false);

            receiveButton.gameObject.SetActive(false);
            equipItemIconRoot.SetIconActivate(false);
            stackItemIconRoot.SetIconActivate(false);
            cpIcon.gameObject.SetActive(false);
            goldIcon.gameObject.SetActive(false);
        }

        // The detail view always shows the mail icon, choosing the opened or unopened sprite from
        // IsRead.
        mailIcon.gameObject.SetActive(true);
        mailIcon.spriteName = GetMailIconSpriteName(info.IsRead);

        // Shown when the mail was replied to or cannot be replied to; that is exactly the case
        // where GetReplyIconSpriteName returns a non-null name.
        replyIcon.gameObject.SetActive(info.Replied || !info.Replyable);
        replyIcon.spriteName = GetReplyIconSpriteName(info.Replied, info.Replyable);
    }

    /// <summary>
    /// 첨부내역 스프라이트 이름구함
    /// </summary>
    public static string GetPresentIconSpriteName(bool received)
    {
        if (received == true)
            return "icon_present02";
        else
            return "icon_present01";
    }

    /// <summary>
    /// 메일 스프라이트 이름구함
    /// </summary>
    public static string GetMailIconSpriteName(bool open)
    {
        if (open == true)
            return "icon_open";
        else
            return "icon_unopened";
    }

    /// <summary>
    /// 메일 답장 스프라이트 이름구함
    /// </summary>
    public static string GetReplyIconSpriteName(bool replied, bool replyable)
    {
        // Replied takes precedence over replyable. A mail that is replyable and not yet replied
        // gets null.
        if (replied == true)
            return "icon_reply";
        else if (replyable == false)
            return "icon_unable_reply";
        return null;
    }

    /// <summary>
    /// 장비아이템.
    /// </summary>
    bool SetMailPresentEquipItem(
        int? present_item_id,
        int? trade_item_id,
        List<PossessionItemInfo> trade_item_list
        )
    {
        // A direct master code wins. Otherwise the trade item id is matched against Info.Id in
        // trade_item_list, which received mail takes from ParentModel.ReceivedEquipItemList and
        // sent mail passes as null.
        int? master_item_id = null;
        if (present_item_id.HasValue == true)
        {
            master_item_id = present_item_id;
        }
        else if ((trade_item_id.HasValue == true) && (trade_item_list != null))
        {
            // 교환 아이템은 마스터 코드가 별개로 만들어지므로 다른 처리방법이 필요
            PossessionItemInfo item = trade_item_list.Find(obj => obj.Info.Id == trade_item_id.Value);
            // With no match, master_item_id stays null and the icon is hidden.
            if (item != null)
                master_item_id = item.masterItemID;
        }

        if (master_item_id.HasValue == true)
        {
            GriffonData.EquipmentItem equipItem = EquipmentItemTableHelper.GetEquipItem(master_item_id.Value);
            if (equipItem != null)
            {
                presentNameLabel.text = equipItem.name;

                // The icon is shown even for a received present, because this method takes no
                // received flag.
                equipItemIconRoot.SetIconActivate(true);
                equipItemIconRoot.SetItem(equipItem);
                return true;
            }
        }

        equipItemIconRoot.SetIconActivate(false);
        return false;
    }

    /// <summary>
    /// 스택아이템.
    /// </summary>
    bool SetMailPresentStackItem(
        int? item_id,
        int count
        )
    {
        if (item_id.HasValue == true)
        {
            GriffonData.StackItem stackedItem = StackedItemTableHelper.GetStackItem(item_id.Value);

            // A count of 0 shows only the name. Example: a name with count 3 shows "name 3".
            if (count != 0)
                presentNameLabel.text = string.Format("{0:s} {1:d}", stackedItem.name, count);
            else
                presentNameLabel.text = stackedItem.name;

            stackItemIconRoot.SetIconActivate(true);
            stackItemIconRoot.SetItem(stackedItem.Icon);
            return true;
        }

        stackItemIconRoot.SetIconActivate(false);
        return false;
    }

    /// <summary>
    /// CP.
    /// </summary>
    bool SetMailPresentCp(int cp)
    {
        // Zero CP counts as none. The label is formatted from string ID 35.
        if (cp != 0)
        {
            presentNameLabel.text = string.Format(StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, 35), cp);

            cpIcon.gameObject.SetActive(true);
            return true;
        }

        cpIcon.gameObject.SetActive(false);
        return false;
    }

    /// <summary>
    /// GOLD.
    /// </summary>
    bool SetMailPresentGold(int gold)
    {
        // Zero gold counts as none. The label is formatted from string ID 36.
        if (gold != 0)
        {
            presentNameLabel.text = string.Format(StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, 36), gold);

            goldIcon.gameObject.SetActive(true);
            return true;
        }

        goldIcon.gameObject.SetActive(false);
        return false;
    }

    /// <summary>
    /// 받는이, 시각, 제목, 본문, 상장유무, 받는이들수 설정.
    /// </summary>
    void UpdateSendMail(Griffon.Models.SendMailModelInfo info)
    {
        // 받는이
        destinationLabel.text   = info.ReceiverName;
        // 수신시각
        timeLabel.text          = string.Format("{0:d2}/{1:d2} {2:d2}:{3:d2}",
                                                info.CreatedAt.Month, info.CreatedAt.Day, info.CreatedAt.Hour, info.CreatedAt.Minute);
        // 제목
        titleLabel.text         = info.Subject;
        // 본문
        contentLabel.text       = info.Content;
        // 보류.
        protectCheckBox.isChecked = info.Locked;
        
        // 송신한 메일이라면 보낸 리스트 버튼 활성화.
        sendDestinationListButton.gameObject.SetActive(true);
        // 송신한 메일이라면 버튼필터 재세팅 및 설정
        sendMailDeleteButton.SetButtonLock(info.Locked);

        // 송신에 대한 요청이라면 버튼필터 재세팅 및 설정
        receiveButton.gameObject.SetActive(false);
        // Sent mail has no receive action and no present-received state to show.
        presentIcon.gameObject.SetActive(false);

        // Labels the view with string ID 6, against 5 for received mail.
        mailTypeLabel.text = StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, 6);

        receivedMailButtonParent.SetActive(false);
        sendMailButtonParent.SetActive(true);

        presentNameLabel.text = string.Empty;

        // Sent mail passes no trade id or trade list, so equipment resolves only from
        // PresentItemId. The gold icon is turned off below in both branches.
        if (info.IsPresent)
        {
            // 장비 아이템
            SetMailPresentEquipItem(info.PresentItemId, null, null);

            // 교환 아이템
            SetMailPresentStackItem(info.PresentStackedItemCode, info.PresentStackedItemCount);

            // CP
            SetMailPresentCp(info.PresentCp);
        }
        else
        {
            equipItemIconRoot.SetIconActivate(false);
            stackItemIconRoot.SetIconActivate(false);
            cpIcon.gameObject.SetActive(false);
        }

        goldIcon.gameObject.SetActive(false);

        // The read and reply status icons apply only to received mail.
        mailIcon.gameObject.SetActive(false);
        replyIcon.gameObject.SetActive(false);
    }

    /// <summary>
    /// 보류가 눌렸을때 click-handling
    /// </summary>
    /// <param name="isActive"></param>
    void OnActivateProtect(bool isActive)
    {
        // Returns early when the checkbox already matches Locked, so setting isChecked to the
        // model's current value makes no request. Otherwise it asks the parent model to flip the
        // lock. The callbacks are empty, so the checkbox and buttons change only through
        // OnMailUpdate.
        if (receivedMailInfo != null)
        {
            if (receivedMailInfo.Locked == isActive)
                return;

            if (receivedMailInfo.Locked)
                receivedMailInfo.ParentModel.UnlockReceivedMail(receivedMailInfo.Id, () =>
                        {
                        });
            else
                receivedMailInfo.ParentModel.LockReceivedMail(receivedMailInfo.Id, () =>
                        {
                        });
        }
        if (sendMailInfo != null)
        {
            if (sendMailInfo.Locked == isActive)
                return;

            if (sendMailInfo.Locked)
                sendMailInfo.ParentModel.UnlockSendMail(sendMailInfo.Id, () =>
                        {
                        });
            else
                sendMailInfo.ParentModel.LockSendMail(sendMailInfo.Id, () =>
                        {
                        });
        }
    }

    /// <summary>
    /// 메일 서버상 메일 삭제 이벤트.
    /// </summary>
    void OnDeleteMail(GameObject gameobject)
    {
        if (receivedMailInfo != null)
        {
            // The model and id are captured before the dialog opens, so OK acts on the mail shown
            // when the question was asked. The question is string ID 1001 while presents remain
            // and 1000 otherwise.
            int questionID = receivedMailInfo.IsRemainedPresents == true ? 1001 : 1000;
            var receivedMailModel = receivedMailInfo.ParentModel;
            var receivedMailId = receivedMailInfo.Id;

            CommonDialog.Open_OkCancel(StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, (uint)questionID),
                    () => // Ok
                    {
                        receivedMailModel.RemoveReceivedMail(receivedMailId, () =>
                                {
                                    // After a successful removal, the menu switches back to the
                                    // received mail box list.
                                    UIMailMenu.Get((UIMailMenu window) =>
                                        {
                                            window.OpenByType(UIMailMenu.MailDisplayType.ReceivedMailBox);
                                        });
                                });
                    },
                    null);
        }

        if (sendMailInfo != null)
        {
            // 수신자의 동의 없이 보낸상자에서 보낸 메일을 지울 수 있도록 즉시 삭제 팝업을 표시하도록 한다.
            var sendMailModel = sendMailInfo.ParentModel;
            var sendMailId = sendMailInfo.Id;
            CommonDialog.Open_OkCancel(StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, 1000),
                    () =>// Ok
                    {
                        sendMailModel.RemoveSendMail(sendMailId, () =>
                                {
                                    // After removal, the menu switches back to the sent mail box
                                    // list.
                                    UIMailMenu.Get((UIMailMenu window) =>
                                        {
                                            window.OpenByType(UIMailMenu.MailDisplayType.SentMailBox);
                                        }); 
                                });
                    },
                    null);
        }
    }

    /// <summary>
    /// 받은 메일 답장하기 버튼 이벤트.
    /// </summary>
    void OnReply(GameObject gameobject)
    {
        // Sets the reply target first. Official mail then opens the system-mail composer and other
        // mail opens the normal composer.
        if (receivedMailInfo != null)
        {
            UIMailMenu.Get((UIMailMenu window) =>
                {
                    window.ReplyMailID = receivedMailInfo.Id;

                    if (receivedMailInfo.IsOfficial)
                        window.OpenByType(UIMailMenu.MailDisplayType.CreateSystemMail);
                    else
                        window.OpenByType(UIMailMenu.MailDisplayType.CreateMail);
                });
        }
    }

    /// <summary>
    /// 보낸 메일 받는이들 리스트 보기 버튼 이벤트.
    /// </summary>
    void OnDestinationList(GameObject gameobject)
    {
        if (sendMailInfo != null)
        {
            // Resolves the stored receiver ids to member data first. Then it opens the common user
            // list window titled with string ID 13 and passes it the result.
            Griffon.Models.MemberModel.RequestIDs(sendMailInfo.ReceiverIds, obj =>
                    {
                        WindowManager.PerformedToCreateAndWindow<UICommonUserList>((UICommonUserList window) =>
                                {
                                    window.Title = StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, 13);
                                    window.ListItemResourceID = ResourceID.CommonUserListItem;
                                    window.RequestOpen(obj, null);
                                }, Window.WindowIndex.CommonUserList);
                    });
        }
    }

    /// <summary>
    /// 받은 메일 아이템 받기 버튼 이벤트.
    /// </summary>
    void OnReceive(GameObject gameobject)
    {
        // The completion callback is empty, so the window changes only if the model raises
        // OnMailUpdate after the present is received.
        if (receivedMailInfo != null)
            receivedMailInfo.ParentModel.ReceivePresent(receivedMailInfo.Id, () =>
                {
                });
    }
}
