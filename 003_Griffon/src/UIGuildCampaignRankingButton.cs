/*
 * Shows the page button only while a current guild quest area exists. Start and OnEnable just
 * raise a flag; the next Update does the table lookup once and clears the flag. The check
 * therefore reruns each time the object is enabled, not on every frame.
 */
using UnityEngine;
using GriffonData;

public class UIGuildCampaignRankingButton : GriffonBehaviour
{
    [SerializeField]
    private GameButton pageButton;		// イベント情報ボタン

    private bool updateRequest = false;

    private void Start()
    {
        updateRequest = true;
    }

    private void Update()
    {
        UpdateButton();
    }

    private void OnEnable()
    {
        updateRequest = true;
    }

    private void UpdateButton()
    {
        if (updateRequest)
        {
            QuestAreaLocationData data = QuestAreaLocationTableHelper.FindCurrentGuildQuestArea();
            pageButton.gameObject.SetActive(data != null);

            updateRequest = false;
        }
    }
}
