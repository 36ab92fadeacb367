using BehaviourTreeAI;
using GriffonData;
using Point = System.Tuple<System.Func<BattleData, bool>, System.Func<System.Func<BattleData, bool>, AIActionBase>, float>;
using System;
using UnityEngine;

/// <summary>
/// フレイムドレイク（雑魚）
/// </summary>
public class MOB_200210001 : AIBase
{
}
