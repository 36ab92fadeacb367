using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;


/// <summary>
/// チュートリアル戦闘処理(ボス２)
/// </summary>
public class EVT_TUTORIAL_BOSS2_BATTLE : EVT_STORY_BATTLE
{
}
