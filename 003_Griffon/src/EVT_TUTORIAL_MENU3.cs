/*
 * Home event handling that first records TutorialProgress_4 through UpdateTutorial and starts the
 * inherited HomeEvent coroutine only in its callback.
 */
using Griffon;
using Solleren.Griffon.Network;

/// <summary>
/// チュートリアル [メニュー事前準備]
/// </summary>
public class EVT_TUTORIAL_MENU3 : global::EVT_STORY_HOME
{
    protected override void OnHomeEvent(EventTrigger trigger)
    {
        EventScriptTutorial.UpdateTutorial(EventTutorialConstants.TutorialProgress_4,(obj) =>
        {
            StartCoroutine(HomeEvent(trigger));
        });
    }
}
