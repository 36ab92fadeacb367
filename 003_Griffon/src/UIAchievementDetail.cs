/*
 * Shows one achievement with its reward and plays open and title effects when the reward can be
 * claimed. Setup must run before Open, because Open reads the stored info. OnClose claims the
 * reward first when it is claimable, and waitRecv blocks repeat requests until the claim finishes.
 * Close deletes the title effect.
 */
using System;
using System.Collections;
using Griffon.Models;
using UnityEngine;

public class UIAchievementDetail : WindowBase
{
    [SerializeField]
    private UILabel titleLabel;

    [SerializeField]
    private UILabel infoLabel;

    [SerializeField]
    private UIStackItemIconRoot itemIcon;

    [SerializeField]
    private UILabel itemCount;

    [SerializeField]
    private GriffonData.StringData itemCountFormat;

    [SerializeField]
    private int OpenEffectID;

    [SerializeField]
    private Vector3 OpenEffectPosition = Vector3.zero;

    [SerializeField]
    private int TitleEffectID;

    [SerializeField]
    private float TitleEffectDelay = 0.5f;

    [SerializeField]
    private Vector3 TitleEffectPosition = Vector3.zero;

    private EffectRootController effectRoot;

    private EffectOwner effectOwner = new EffectOwner();

    private EffectController TitleEffect;

    private AchievementModelInfo info;

    private bool waitRecv;

    public void Setup(AchievementModelInfo _info)
    {
        this.info = _info;
        this.titleLabel.text = this.info.Data.title;
        // The description is a format string with {0} as the current progress and {1} as the
        // required count: "{0}/{1}" with 3 and 10 gives "3/10".
        this.infoLabel.text = string.Format(this.info.Data.description, this.info.Progress, this.info.Data.maxCount);
        this.itemIcon.SetItem(this.info.StackedItemIconData);
        this.itemCount.text = string.Format(StringTableHelper.GetStringData(this.itemCountFormat), this.info.RewardData.itemCount);
    }

    public override void Open()
    {
        base.Open();
        EventTriggerExtensions.Event_Achievement_Enter_Detail(new EventTrigger(new Griffon.EventSelectAchievementParam(this.info)));
        this.waitRecv = false;
        if (this.info.CanComplete())
        {
            base.StartCoroutine(this.WindowOpenRendition());
        }
    }

    private IEnumerator WindowOpenRendition()
    {
        this.effectRoot = EffectRootController.FindEffectRoot();
        if (this.effectRoot == null)
        {
            yield break;
        }
        // An effect id of 0 means no effect. The open effect starts at once; only the title
        // effect's controller is kept, so that Close can delete it.
        if (this.OpenEffectID != 0)
        {
            EffectLoadNotification openNotify = new EffectLoadNotification(this.effectOwner);
            openNotify.OnResultController = delegate(EffectController effect)
            {
            };
            this.effectRoot.CreateEffectToController(this.OpenEffectID, false, this.OpenEffectPosition, openNotify);
        }
        if (this.TitleEffectID != 0)
        {
            // The title effect appears TitleEffectDelay seconds after the open effect, 0.5 by
            // default.
            yield return new WaitForSeconds(this.TitleEffectDelay);
            EffectLoadNotification titleNotify = new EffectLoadNotification(this.effectOwner);
            titleNotify.OnResultController = delegate(EffectController effect)
            {
                this.TitleEffect = effect;
            };
            this.effectRoot.CreateEffectToController(this.TitleEffectID, true, this.TitleEffectPosition, titleNotify);
        }
        yield break;
    }

    public override void Close()
    {
        EventTriggerExtensions.Event_Achievement_Exit_Detail(new EventTrigger());
        if (this.TitleEffect != null)
        {
            this.TitleEffect.RequestDelete();
        }
        base.Close();
    }

    private void OnClose()
    {
        // Close requests are ignored while a claim is in progress, so repeated taps send only one
        // request.
        if (this.waitRecv)
        {
            return;
        }
        if (this.info.CanComplete())
        {
            base.StartCoroutine(this.RequestReception());
        }
        else
        {
            this.Close();
        }
    }

    private IEnumerator RequestReception()
    {
        this.waitRecv = true;
        // The model's enumerator is stepped once per frame. Whatever it yields is not waited on;
        // only its completion matters.
        IEnumerator waitReception = AchievementModel.Get().RequestReception(this.info.Data.id);
        while (waitReception.MoveNext())
        {
            yield return null;
        }
        this.waitRecv = false;
        this.Close();
        yield break;
    }
}
