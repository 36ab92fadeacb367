/*
 * Input source raising a Vector2 for movement, a bool for attack, and a bool with an ACTION_BUTTON
 * for skills.
 */
using System;
using UnityEngine;

public interface IInput
{
	event Action<Vector2> Moved;
	event Action<bool> Attacked;
	event Action<bool, Game.UserInput.ACTION_BUTTON> Skilled;
	void EnableAutoAttack(bool on);
}
