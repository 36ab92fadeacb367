/*
 * Returns the character-creation equipment row whose Job matches the given job.
 */
using Solleren.Griffon.Network;
using GriffonData;

public static class CharacterMakeEquipmentTableHelper
{

	/// <summary>
	/// キャラクタメイク用装備リソーステーブル情報取得
	/// </summary>
	public static CharacterMakeEquipmentData GetCharacterMakeEquipmentData(JOB Job)
	{
		return DatabaseAsset.GetInstance().Database.CharacterMakeEquipmentTable.Find(
			x => x.Job == Job
		);
	}

}
