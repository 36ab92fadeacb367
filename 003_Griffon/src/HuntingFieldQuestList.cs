/*
 * Quest list for hunting field areas; quitting moves from its list map back to the area map.
 */
using Solleren.Griffon.Quest;
using Griffon;
using GriffonData;
using UnityEngine;

public class HuntingFieldQuestList : QuestListBase
{
    protected override QuestScene.FadeWaitFunc GetQuitFunction()
    {
        return QuestScene.MoveScene_HuntingFieldQuestListMapToAreaMap;
    }
}
