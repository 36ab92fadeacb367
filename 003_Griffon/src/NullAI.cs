/*
 * Declares no members, so it behaves exactly as AIBase does.
 */
using UnityEngine;

public class NullAI : AIBase
{
}
