/*
 * Area opening story used for tutorials, with EVT_STORY_AREA_OPEN's behavior unchanged.
 */
using UnityEngine;

using Solleren.Griffon.Network;
using GriffonData;
using Griffon.Models;

public class EVT_TUTORIAL_AREA_OPEN : EVT_STORY_AREA_OPEN
{
}
