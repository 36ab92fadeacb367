/*
 * Inherits all mode-switching behaviour from NPC_101000100_00 unchanged.
 */
using UnityEngine;

using GriffonData;


/// <summary>
/// NPCの挑発モードと攻撃モードを切り替えるAI。
/// </summary>
public class NPC_102000200_00 : NPC_101000100_00
{
	public NPC_102000200_00 ()
	{
	}
}
