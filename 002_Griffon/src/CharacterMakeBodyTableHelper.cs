/*
 * Looks up the character-creation body options for a gender and converts a stored face, hair style
 * or hair color number into its position in that option list.
 */
using Solleren.Griffon.Network;
using GriffonData;

public static class CharacterMakeBodyTableHelper
{

	/// <summary>
	/// キャラクタメイク用体型リソーステーブル情報取得
	/// </summary>
	public static CharacterMakeBodyData GetCharacterMakeBodyData(GENDER gender)
	{
		return DatabaseAsset.GetInstance().Database.CharacterMakeBodyTable.Find(
			x => x.Gender == gender
		);
	}

	public static int FaceToIndex(this CharacterMakeBodyData bodyData, int _face)
	{
		return NumberToIndex(bodyData.Face, _face);
	}

	public static int HairStyleToIndex(this CharacterMakeBodyData bodyData, int _hairstyle)
	{
		return NumberToIndex(bodyData.HairStyle, _hairstyle);
	}

	public static int HairColorToIndex(this CharacterMakeBodyData bodyData, int _haircolor)
	{
		return NumberToIndex(bodyData.HairColor, _haircolor);
	}

	/// <summary>
	/// Linear search returning the position of the first match; for a list {5, 8, 12}, number 8
	/// gives 1, while 9 finds nothing and gives 0, the same as a match on the first entry.
	/// </summary>
	private static int NumberToIndex(int[] list, int _number)
	{
		int idx = 0;
		for (int i = 0; i < list.Length; i++)
		{
			if (_number == list[i])
			{
				return idx;
			}
			else
			{
				idx++;
			}
		}
		return 0;
	}
}
