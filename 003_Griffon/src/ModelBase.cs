using UnityEngine;

/// <summary>
/// A character's model: builds its GameObject (CharacterBase.MakeCharacter); null when the model
/// could not be made.
/// </summary>
public abstract class ModelBase
{
	public abstract GameObject MakeModel();
}
