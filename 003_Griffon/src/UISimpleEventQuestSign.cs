/*
 * Shows the player's event quest group and ranking while an unlocked event quest area is in its
 * period. OnEnable subscribes to EventQuestStatusModel.OnChange. When such an area exists, it
 * opens the sign and requests status by campaign code, and UpdateStatus writes the labels;
 * otherwise the sign is deactivated.
 */
using Griffon.Models;
using GriffonData;
using UnityEngine;

public class UISimpleEventQuestSign : GriffonBehaviour
{
    [SerializeField]
    private UILabel groupLabel;

    [SerializeField]
    private UILabel rankLabel;

    [SerializeField]
    private WindowBase eventQuestSign;

    private QuestAreaLocationData AreaData
    {
        get;
        set;
    }

    private void OnEnable()
    {
        EventQuestStatusModel.Get().OnChange += UpdateStatus;

        AreaData = FindDuringEventQuestArea();
        if (AreaData != null)
        {
            eventQuestSign.Open();

            EventQuestStatusModel.Get().RequestStatus(AreaData.campaignCode, null);
        }
        else
        {
            eventQuestSign.gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        EventQuestStatusModel.Get().OnChange -= UpdateStatus;
    }

    private QuestAreaLocationData FindDuringEventQuestArea()
    {
        QuestAreaLocationData data = QuestAreaParamManager.FindDuringEventQuestArea();
        if (data != null)
        {
            Solleren.Griffon.Quest.AreaParam area = QuestAreaParamManager.FindAreaParam(data.id);

            // 期間内だがリリースしていないので除外する
            if (!QuestAreaParamManager.IsUnlock(area))
            {
                // Returning null here makes OnEnable hide the sign.
                data = null;
            }
        }

        return data;
    }

    private void UpdateStatus(EventQuestStatusModel model)
    {
        // With a real ranking, the group label reads rank, hyphen, group, so rank "B" and group 2
        // give "B-2". 9999999 switches both labels to fixed string-table texts.
        if (model.Info.Ranking != 9999999)
        {
            groupLabel.text = model.Info.Rank + "-" + model.Info.Group;
            rankLabel.text = string.Format(StringTableHelper.GetStringData(65, 9), model.Info.Ranking);
        }
        else
        {
            groupLabel.text = StringTableHelper.GetStringData(65, 15);
            rankLabel.text = StringTableHelper.GetStringData(65, 14);
        }
    }
}
