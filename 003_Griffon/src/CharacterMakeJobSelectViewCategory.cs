/*
 * Groups three job preview characters, a base and two side ones, and rebuilds all of their 3D
 * models together when Setup is called.
 */
using UnityEngine;

/// <summary>
/// キャラクター作成 ジョブ選択の３Dカテゴリの各オブジェクト
/// </summary>
public class CharacterMakeJobSelectViewCategory : GriffonBehaviour {
	[SerializeField]
	public CharacterMakeJobSelectViewCharacter Base;
	[SerializeField]
	public CharacterMakeJobSelectViewCharacter Left;
	[SerializeField]
	public CharacterMakeJobSelectViewCharacter Right;

	public void Setup() {
		Base.Setup();
		Left.Setup();
		Right.Setup();
	}
}
