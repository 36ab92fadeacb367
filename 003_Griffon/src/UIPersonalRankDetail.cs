/*
 * A WindowBase subclass that adds no members; everything is inherited.
 */
using Griffon.Models;
using GriffonData;
using UnityEngine;
using Solleren.Griffon.Network;

public class UIPersonalRankDetail : WindowBase
{
}
