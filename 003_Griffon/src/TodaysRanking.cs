/*
 * Shows today's ranking with an up or down arrow. Awake subscribes to UserRankingModel's change
 * event, requests the ranking and blanks the display until the callback arrives, and OnDestroy
 * removes the handler.
 */
using UnityEngine;

public class TodaysRanking : MonoBehaviour
{
    [SerializeField]
    private UISprite updownIcon;

    [SerializeField]
    private UILabel rankingLabel;

    private void Awake()
    {
        Griffon.Models.UserRankingModel model = Griffon.Models.UserRankingModel.Get();
        model.OnChangeTodaysRanking += OnChangeTodaysRanking;
        model.RequestTodaysRanking();

        rankingLabel.text = string.Empty;
        updownIcon.gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        Griffon.Models.UserRankingModel model = Griffon.Models.UserRankingModel.Get();
        model.OnChangeTodaysRanking -= OnChangeTodaysRanking;
    }

    private void OnChangeTodaysRanking(int todayRanking, int beforeRanking)
    {
        // The value 9999999 is handled as the isInit case, which shows "-" and no arrow.
        bool isInit = todayRanking == 9999999;

        rankingLabel.text = isInit ? "-" : todayRanking.ToString();

        updownIcon.gameObject.SetActive(!isInit && (todayRanking != beforeRanking));
        // A smaller number than before picks the up icon, so 5 after 8 gives "up_icon"; the name
        // is set even while the icon is hidden.
        updownIcon.spriteName = (todayRanking < beforeRanking) ? "up_icon" : "down_icon";
    }
}
