/*
 * Finds navigation character rows by character id and builds their drama and navigation display
 * scales.
 */
using System.Linq;
using Solleren.Griffon.Network;
using GriffonData;
using UnityEngine;

public static class NavigationCharacterTableHelper
{
	/// <summary>
	///　ナビゲーションキャラクターデータ取得
	/// </summary>
	public static NaviCharacterData GetNavigationCharacterData(int character_id)
	{
		return DatabaseAsset.GetInstance().Database.NavigationCharacterTable.FirstOrDefault(x => x.characterId == character_id);
	}
	
	public static Vector3 dramaScale(this NaviCharacterData naviCharacterData)
	{
		// Width and height map to x and y, with z fixed at 1 so depth is left unscaled.
		return new Vector3(naviCharacterData.drama_w, naviCharacterData.drama_h, 1f);
	}
	
	public static Vector3 naviScale(this NaviCharacterData naviCharacterData)
	{
		return new Vector3(naviCharacterData.navi_w, naviCharacterData.navi_h, 1f);	
	}
}
