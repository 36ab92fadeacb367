/*
 * Every 3 seconds, checks for a daily quest area that is in its period and unlocked. It opens the
 * sign window with that area's sprite, or closes it otherwise. OnEnable hides the sign first, so
 * the sign reappears only through the check.
 */
using System.Collections;
using GriffonData;
using UnityEngine;

public class UISimpleDailyQuestSign : GriffonBehaviour
{
    [SerializeField]
    private UISprite signSprite;

    [SerializeField]
    private WindowBase dailyQuestSign;

    private void OnEnable()
    {
        dailyQuestSign.gameObject.SetActive(false);
        StartCoroutine(UpdateDailyQuestCoroutine());
    }

    private void OnDisable()
    {
    }

    private void UpdateDailyQuest()
    {
        bool isOpen = false;
        QuestAreaLocationData data = QuestAreaLocationTableHelper.FindDuringDailyQuestArea();
        if (data != null)
        {
            Solleren.Griffon.Quest.AreaParam area = QuestAreaParamManager.FindAreaParam(data.id);
            isOpen = QuestAreaParamManager.IsUnlock(area);
        }
        // isOpen can only be true when data was found, so data is non-null inside this branch.
        if (isOpen)
        {
            // The sprite is replaced and resized only when its name changes, not on every poll.
            if (signSprite.spriteName != data.dailyQuestSpriteName)
            {
                signSprite.spriteName = data.dailyQuestSpriteName;
                signSprite.MakePixelPerfect();
            }
            WindowBase.OpenWnd(dailyQuestSign);
        }
        else
        {
            WindowBase.CloseWnd(dailyQuestSign);
        }
    }

    private IEnumerator UpdateDailyQuestCoroutine()
    {
        while (true)
        {
            UpdateDailyQuest();
            yield return new WaitForSeconds(3);
        }
    }
}
