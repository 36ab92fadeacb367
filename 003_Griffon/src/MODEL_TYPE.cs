/*
 * モデル種別データ
 */
public enum MODEL_TYPE{
	MLDX = 1,
	FEMALE = 2,
	
	/// <summary>
	/// NPC values 101 and 102 sit clear of the player model values 1 and 2.
	/// </summary>
	NPC_MALE = 101,
	NPC_FEMALE = 102,
	
	MONSTER = 200,
	PLACEMENT_OBJECT = 300,
}
