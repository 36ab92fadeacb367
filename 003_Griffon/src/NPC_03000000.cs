/*
 * Reuses NPC_00000003's behaviour unchanged through inheritance.
 */
using UnityEngine;
using GriffonData;

public class NPC_03000000 : NPC_00000003
{
	public NPC_03000000 ()
	{
	}
}
