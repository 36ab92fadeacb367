/*
 * Binds one row of the mail box list to either a received or a sent mail model and fills the row's
 * labels, icons and buttons from it. SetInfo subscribes to the model's update and dispose events
 * and draws at once, so later OnMailUpdate events redraw the row. RemoveMailModelInfo undoes that
 * binding before each new binding, on Close and on OnDestroy, so at most one of receivedMailInfo
 * and sendMailInfo is set at a time. The select, delete and receive handlers act on whichever
 * reference is set. For received mail, a present's icon is shown only while the present is
 * unreceived, and sprite names come from UIMailDetail's static helpers.
 */
using UnityEngine;

/// <summary>
/// 메일박스 리스트 아이템
/// </summary>
public class UIMailBoxListItem : UIListItemBase
{
    // 레이블.
    [SerializeField]
    private UILabel destinationLabel;
    [SerializeField]
    private UILabel timeLabel;
    [SerializeField]
    private UILabel titleLabel;

    // 버튼.
    [SerializeField]
    private GameButton deleteButton = null;

    // 아이템을 받기 위한 버튼.
    [SerializeField]
    private GameButton receiveButton;
    /// <summary>
    /// Shown only for received mail that has a present, and locked once that present has been
    /// received.
    /// </summary>
    [SerializeField]
    private UILabel receiveButtonLabel;

    // 소유 아이템을 표시하기 위한 루트 프리팹.
    [SerializeField]
    private UIItemIconRoot equipItemIconRoot;
    [SerializeField]
    private UIStackItemIconRoot stackItemIconRoot;

    // 열림, 답장가능 아이콘.
    [SerializeField]
    private UISprite protectedIcon;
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

    // 리오픈 애니메이션
    [SerializeField]
    private string reOpenAnimName = null;

    /// <summary>
    /// Set by the matching SetInfo overload and cleared by RemoveMailModelInfo or by the model's
    /// OnDispose, so the button handlers treat whichever of the two is non-null as the mail this
    /// row stands for.
    /// </summary>
    public Griffon.Models.ReceivedMailModelInfo receivedMailInfo { get; private set; }
    public Griffon.Models.SendMailModelInfo sendMailInfo { get; private set; }

    /// <summary>
    /// 리오픈
    /// </summary>
    public override void ReOpen()
    {
        // Plays only when both the target and a clip name exist; clearing onFinished means no
        // completion callback runs after this play.
        if (m_animTarget != null && !string.IsNullOrEmpty(reOpenAnimName))
        {
            ActiveAnimation anim = ActiveAnimation.Play(m_animTarget, reOpenAnimName, AnimationOrTween.Direction.Forward);
            if (anim != null)
                anim.onFinished = null;
        }
    }

    /// <summary>
    /// 윈도우 상태 클로즈.
    /// </summary>
    public override void Close()
    {
        // Unsubscribing before base.Close stops a closed row from redrawing when the model
        // changes.
        RemoveMailModelInfo();

        base.Close();
    }

    /// <summary>
    /// 파괴
    /// </summary>
    protected override void OnDestroy()
    {
        // Without this, the model's events would keep calling update methods on a destroyed
        // component's labels.
        RemoveMailModelInfo();

        base.OnDestroy();
    }

    /// <summary>
    /// 메일 정보 리스너 삭제
    /// </summary>
    private void RemoveMailModelInfo()
    {
        if (receivedMailInfo != null)
        {
            // Removes the same delegates SetInfo added; when nothing is bound, both checks fail
            // and the call does nothing.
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
        // Only drops the reference, since the model is going away; the row keeps showing what it
        // last drew.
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
    /// <param name="info"></param>
    public void SetInfo(Griffon.Models.ReceivedMailModelInfo info)
    {
        // Clearing first keeps a rebind from leaving handlers on the previous model, whether that
        // model was received or sent mail. info must not be null, because the next line subscribes
        // to its event.
        RemoveMailModelInfo();

        info.OnMailUpdate += UpdateReceivedMail;
        info.OnDispose += OnReceivedMailModelInfoDispose;
        receivedMailInfo = info;

        // Draws immediately instead of waiting for the next OnMailUpdate.
        UpdateReceivedMail(info);
    }

    /// <summary>
    /// 송신 메일 모델 정보 설정.
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(Griffon.Models.SendMailModelInfo info)
    {
        RemoveMailModelInfo();

        info.OnMailUpdate += UpdateSendMail;
        info.OnDispose += OnSendMailModelInfoDispose;
        sendMailInfo = info;

        UpdateSendMail(info);
    }

    /// <summary>
    /// 보낸이, 시각, 제목, 상장유무 설정.
    /// </summary>
    void UpdateReceivedMail(Griffon.Models.ReceivedMailModelInfo info)
    {
        // 보낸이
        destinationLabel.text = info.SenderName;
        // 수신시각
        timeLabel.text = string.Format("{0:d2}/{1:d2} {2:d2}:{3:d2}",
                                       info.CreatedAt.Month, info.CreatedAt.Day, info.CreatedAt.Hour, info.CreatedAt.Minute);
        // 제목
        titleLabel.text = info.Subject;

        // Becomes true only if a helper below shows an icon, which each helper does only for a
        // present that is not yet received.
        bool hasMailPresents = false;
        // Cleared first because each present helper that finds a value overwrites the label, so
        // the last one wins in this order: gold, then CP, then stack item, then equipment.
        presentNameLabel.text = string.Empty;

        if (info.IsPresent)
        {
            receiveButton.gameObject.SetActive(true);
            // A present that has already been received leaves the button visible but locked.
            receiveButton.SetButtonLock(info.Received);

            // The button text is string ID 15 once the present is received and 14 before.
            int displayStringID = info.Received == true ? 15 : 14;
            receiveButtonLabel.text = StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, (uint)displayStringID);

            presentIcon.gameObject.SetActive(true);
            presentIcon.spriteName = UIMailDetail.GetPresentIconSpriteName(info.Received);

            // 장비 아이템
            if (SetMailPresentEquipItem(info.MasterItemCode, info.PresentItemId, info.Received))
                hasMailPresents = true;

            // 교환 아이템
            if (SetMailPresentStackItem(info.PresentStackedItemCode, info.PresentStackedItemCount, info.Received))
                hasMailPresents = true;

            // CP
            if (SetMailPresentCp(info.PresentCp, info.Received))
                hasMailPresents = true;

            // GOLD
            if (SetMailPresentGold(info.PresentGold, info.Received))
                hasMailPresents = true;
        }
        else
        {
            receiveButton.gameObject.SetActive(false);
            presentIcon.gameObject.SetActive(false);

            equipItemIconRoot.SetIconActivate(false);
            stackItemIconRoot.SetIconActivate(false);
            cpIcon.gameObject.SetActive(false);
            goldIcon.gameObject.SetActive(false);
        }

        // Locked mail swaps the delete button for the protected icon.
        deleteButton.gameObject.SetActive(!info.Locked);
        protectedIcon.gameObject.SetActive(info.Locked);

        // Example: a received present of 500 gold makes SetMailPresentGold hide its icon and
        // return false, so the read or unread mail icon appears instead.
        mailIcon.gameObject.SetActive(!hasMailPresents);
        if (hasMailPresents == false)
            mailIcon.spriteName = UIMailDetail.GetMailIconSpriteName(info.IsRead);

        // Shown when the mail was replied to or cannot be replied to. GetReplyIconSpriteName
        // returns null only in the remaining case, which is exactly when the icon is hidden.
        replyIcon.gameObject.SetActive(info.Replied || !info.Replyable);
        replyIcon.spriteName = UIMailDetail.GetReplyIconSpriteName(info.Replied, info.Replyable);
    }

    /// <summary>
    /// 장비아이템.
    /// </summary>
    bool SetMailPresentEquipItem(
        int? present_item_id,
        int? trade_item_id,
        bool received
        )
    {
        // A direct master item code takes precedence. Otherwise the trade item id is turned into a
        // master id.
        System.Nullable<int> master_item_id = null;
        if (present_item_id.HasValue == true)
        {
            master_item_id = present_item_id;
        }
        else if (trade_item_id.HasValue == true)
        {
            // The model comes from MailModel.Get().SelectReceivedMailModel, not from the mail's
            // ParentModel, so the lookup depends on that selection.
            Griffon.Models.MailModel model = Griffon.Models.MailModel.Get();
            Griffon.Models.ReceivedMailModel receivedMailModel = model.SelectReceivedMailModel;

            // 교환 아이템은 마스터 코드가 별개로 만들어지므로 다른 처리방법이 필요
            PossessionItemInfo item = receivedMailModel.FindTradeItem(trade_item_id.Value);
            // If the trade item is not found, master_item_id stays null and the icon is turned off
            // below.
            if (item != null)
                master_item_id = item.masterItemID;
        }

        if (master_item_id.HasValue == true)
        {
            GriffonData.EquipmentItem equipItem = EquipmentItemTableHelper.GetEquipItem(master_item_id.Value);
            if (equipItem != null)
            {
                // The name is written even for a received present, so the label still describes it
                // after the icon is hidden.
                presentNameLabel.text = equipItem.name;

                if (received == false)
                {
                    equipItemIconRoot.SetIconActivate(true);
                    equipItemIconRoot.SetItem(equipItem);
                    return true;
                }
            }
        }

        // Reached when there is no id, the table has no such item, or the present was already
        // received; in each case the icon is hidden and false is returned.
        equipItemIconRoot.SetIconActivate(false);
        return false;
    }

    /// <summary>
    /// 스택아이템.
    /// </summary>
    bool SetMailPresentStackItem(
        int? item_id,
        int count,
        bool received
        )
    {
        if (item_id.HasValue == true)
        {
            GriffonData.StackItem stackedItem = StackedItemTableHelper.GetStackItem(item_id.Value);

            // A count of 0 shows the name alone. Example: a name with count 3 is shown as "name
            // 3".
            if (count != 0)
                presentNameLabel.text = string.Format("{0:s} {1:d}", stackedItem.name, count);
            else
                presentNameLabel.text = stackedItem.name;

            if (received == false)
            {
                stackItemIconRoot.SetIconActivate(true);
                stackItemIconRoot.SetItem(stackedItem.Icon);
                return true;
            }
        }

        stackItemIconRoot.SetIconActivate(false);
        return false;
    }

    /// <summary>
    /// CP.
    /// </summary>
    bool SetMailPresentCp(int cp, bool received)
    {
        // Zero CP counts as no CP present. The label format is string ID 35 with cp as its
        // argument.
        if (cp != 0)
        {
            presentNameLabel.text = string.Format(StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, 35), cp);

            if (received == false)
            {
                cpIcon.gameObject.SetActive(true);
                return true;
            }
        }

        cpIcon.gameObject.SetActive(false);
        return false;
    }

    /// <summary>
    /// GOLD.
    /// </summary>
    bool SetMailPresentGold(int gold, bool received)
    {
        // Zero gold counts as no gold present. The label format is string ID 36 with gold as its
        // argument.
        if (gold != 0)
        {
            presentNameLabel.text = string.Format(StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, 36), gold);

            if (received == false)
            {
                goldIcon.gameObject.SetActive(true);
                return true;
            }
        }

        goldIcon.gameObject.SetActive(false);
        return false;
    }

    /// <summary>
    /// 받는이, 시각, 제목, 상장유무 설정.
    /// </summary>
    void UpdateSendMail(Griffon.Models.SendMailModelInfo info)
    {
        // 받는이
        destinationLabel.text = info.ReceiverName;
        // 수신시각
        timeLabel.text = string.Format("{0:d2}/{1:d2} {2:d2}:{3:d2}",
                                       info.CreatedAt.Month, info.CreatedAt.Day, info.CreatedAt.Hour, info.CreatedAt.Minute);
        // 제목
        titleLabel.text = info.Subject;

        // 송신에 대한 요청이라면 버튼필터 재세팅 및 설정
        receiveButton.gameObject.SetActive(false);
        // Sent mail still honours its own lock: locked mail hides delete and shows the protected
        // icon.
        deleteButton.gameObject.SetActive(!info.Locked);
        protectedIcon.gameObject.SetActive(info.Locked);

        presentNameLabel.text = string.Empty;        

        // The helpers get received as false and no trade item id, so any present data shows its
        // icon and equipment resolves only from PresentItemId.
        if (info.IsPresent)
        {
            // 장비 아이템
            SetMailPresentEquipItem(info.PresentItemId, null, false);

            // 교환 아이템
            SetMailPresentStackItem(info.PresentStackedItemCode, info.PresentStackedItemCount, false);

            // CP
            SetMailPresentCp(info.PresentCp, false);
        }
        else
        {
            equipItemIconRoot.SetIconActivate(false);
            stackItemIconRoot.SetIconActivate(false);
            cpIcon.gameObject.SetActive(false);
            goldIcon.gameObject.SetActive(false);
        }

        // Icons that depend on the recipient's actions (present received, read, replied) are all
        // hidden for sent mail.
        presentIcon.gameObject.SetActive(false);

        mailIcon.gameObject.SetActive(false);
        replyIcon.gameObject.SetActive(false);
    }
    /// <summary>
    /// 메일 폴더 좌측 메일선택 버튼터치시 이벤트.
    /// </summary>
    void OnSelectMail(GameObject gameobject)
    {
        // UIMailMenu.Get hands the menu window to the callback, and the ids are read when the
        // callback runs. Because at most one reference is set, only one detail view opens.
        UIMailMenu.Get((UIMailMenu window) =>
            {
                if (receivedMailInfo != null)
                {
                    window.SelectReceivedMailID = receivedMailInfo.Id;
                    window.OpenByType(UIMailMenu.MailDisplayType.ReceivedMailDetail);
                }
                if (sendMailInfo != null)
                {
                    window.SelectSendMailID = sendMailInfo.Id;
                    window.OpenByType(UIMailMenu.MailDisplayType.SentMailDetail);
                }
            });
    }

    /// <summary>
    /// 메일 서버상 메일 삭제 이벤트.
    /// </summary>
    void OnMailDelete(GameObject gameobject)
    {
        if (receivedMailInfo != null)
        {
            // The confirmation uses string ID 1001 while presents remain unclaimed and 1000
            // otherwise.
            int questionID = receivedMailInfo.IsRemainedPresents == true ? 1001 : 1000;
            var receivedMailId = receivedMailInfo.Id;

            CommonDialog.Open_OkCancel(StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, (uint)questionID),
                    () => // Ok
                    {
                        // The id is taken when the dialog opens, so the confirmed mail is the one
                        // deleted even if the row was rebound or closed meanwhile.
                        Griffon.Models.MailModel.Get().SelectReceivedMailModel.RemoveReceivedMail(receivedMailId, () =>
                                {
                                });
                    },
                    null);
        }
        if (sendMailInfo != null)
        {
            // 수신자의 동의 없이 보낸상자에서 보낸 메일을 지울 수 있도록 즉시 삭제 팝업을 표시하도록 한다.
            var sendMailId = sendMailInfo.Id;
            // Sent mail always asks with string ID 1000. Removal goes through the singleton's
            // SelectSendMailModel.
            CommonDialog.Open_OkCancel(StringTableHelper.GetStringData((uint)StringTable.IDSheet.MailWindow, 1000),
                    () =>// Ok
                    {
                        Griffon.Models.MailModel.Get().SelectSendMailModel.RemoveSendMail(sendMailId, () =>
                                {
                                });
                    },
                    null);
        }
    }

    /// <summary>
    /// 받은 메일 아이템 받기 버튼 이벤트.
    /// </summary>
    void OnReceive(GameObject gameobject)
    {
        // The completion callback is empty, so the row changes only if the model raises
        // OnMailUpdate after the present is received.
        if (receivedMailInfo != null)
            Griffon.Models.MailModel.Get().SelectReceivedMailModel.ReceivePresent(receivedMailInfo.Id, () =>
                    {
                    });
    }
}
