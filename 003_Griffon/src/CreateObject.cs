/*
 * Turns numeric IDs into asset paths under Assets/ExternalResources by splitting each ID into
 * decimal digit groups with division and remainder and zero-padding the groups, and loads prefabs
 * and clips from those paths. The prefab loaders clone the loaded asset and rename the clone. The
 * animation setters try one clip path per MOTION_ID value, add each clip that loads and return the
 * names they added. The effect, SE and voice helpers only build strings.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CreateObject : MonoBehaviour
{
	/////////////////////////////////////////////////////////////////////////////////////////
	// Monster用
	/////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// モンスターのファイルパス取得
	/// </summary>
	public static string GetMonsterPath(int typeCategory, int id)
	{
		// typeCategory 200 and id 100105 give
		// "Assets/ExternalResources/Chara/200/1001/prefab/CP_200_1001_05.prefab".
		string monsterFilePath = string.Format( "Assets/ExternalResources/Chara/{0:d3}/{1:d4}/prefab/", ( typeCategory ), ( id / 100 ) );
		monsterFilePath += GetMonsterFileName(typeCategory, id);
		monsterFilePath += ".prefab";

		return  monsterFilePath ;
	}

	/// <summary>
	/// モンスターのファイル名取得
	/// </summary>
	public static string GetMonsterFileName(int typeCategory, int id)
	{
		string avatarFileName = string.Format( "CP_{0:d3}_{1:d4}_{2:d2}", ( typeCategory ), ( id / 100 ),  ( id %100 ) );

		return avatarFileName;
	}

	/// <summary>
	/// モンスターの取得
	/// </summary>
	public static GameObject GetMonster(int typeCategory, int id, string name)
	{
		GameObject monster = ( GameObject )GameObject.Instantiate( Resources.LoadAssetAtPath( GetMonsterPath( typeCategory, id ), typeof( UnityEngine.Object )));

		monster.name = name;
		
		return monster;
	}
	/// <summary>
	/// モンスターのアニメファイルパス取得
	/// </summary>
	public static string GetMonsterAnimFilePath(int modelType, int categoryType, int weaponType, int motionID)
	{
		string animFilePath = string.Empty;
		
		// Items 0 and 1 appear in both the folder and the file name, and weapon and motion are
		// joined with no separator: 200, 1001, 0 and 5 give
		// ".../Chara/200/1001/anim/CA_200_1001_00005.anim".
		animFilePath = string.Format( "Assets/ExternalResources/Chara/{0:d3}/{1:d4}/anim/CA_{0:d3}_{1:d4}_{2:d2}{3:d3}", modelType, categoryType, weaponType, motionID );
		
		animFilePath += ".anim";

		return animFilePath;
	}	/// <summary>
	/// モンスターのモーションアニメ設定
	/// </summary>
	public static List<string> SetMonsterAnim(Animation anim, int monsterID, int monsterType )
	{
		List<string> animeList = new List<string>();

		// Each value is taken as an int, so the clip name is its number as text, such as "5", not
		// the member's name.
		foreach ( int motidID in Enum.GetValues( typeof( MOTION_ID ) ) )
		{
			string aminame = motidID.ToString(); 
			if ( aminame != string.Empty )
			{
				// monsterID fills the model slot and monsterType fills the category slot, and the
				// weapon is always 0. Motions with no clip are left out of the returned list.
				string animepath = GetMonsterAnimFilePath( monsterID, monsterType, 0, motidID); 

				AnimationClip animclip = ( AnimationClip )Resources.LoadAssetAtPath( animepath, typeof( UnityEngine.Object ));

				if	( animclip != null )
				{
					anim.AddClip( animclip, aminame );

					animeList.Add( aminame );
				}
			}
		}		return animeList;
	}

	/////////////////////////////////////////////////////////////////////////////////////////
	// アバター用	/////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// アバターのファイルパス取得
	/// </summary>
	public static string GetAvatarPath(int id)
	{
		// The model number is (id / 100000) % 100, so id 1200305 gives 12 and the folder "012".
		string avatarFilePath = string.Format( "Assets/ExternalResources/Chara/{0:d3}/prefab/", ( ( id / 100000 ) % 100 ) );
		avatarFilePath += GetAvatarFileName(id);
		avatarFilePath += ".prefab";
		
		return avatarFilePath;
	}
	/// <summary>
	/// アバターのルートパス取得
	/// </summary>
	public static string GetAvatarRootPath(int id)
	{
		// Adds a "00" folder and appends no ".prefab" extension.
		string avatarFilePath = string.Format( "Assets/ExternalResources/Chara/{0:d3}/00/prefab/", ( ( id / 100000 ) % 100 ) );
		avatarFilePath += GetAvatarFileName(id);
		
		return avatarFilePath;
	}
	/// <summary>
	/// アバターのファイル名取得
	/// </summary>
	public static string GetAvatarFileName(int id)
	{
		// id 1200305 gives 12, (12003 % 10) = 3 and 5, so "CP_012_03_005". The thousands and
		// ten-thousands digits of id are not used.
		string avatarFileName = string.Format( "CP_{0:d3}_{1:d2}_{2:d3}", ( ( id / 100000 ) % 100 ), ( ( id / 100 ) % 10 ),  ( id %100 ) );
		
		return avatarFileName;
	}
	/// <summary>
	/// アバターの取得
	/// </summary>
	public static GameObject GetAvatar(int id, string name)
	{
		GameObject avatar = (GameObject)GameObject.Instantiate( Resources.LoadAssetAtPath( GetAvatarPath(id), typeof( UnityEngine.Object )));

		avatar.name = name;
		
		return avatar;
	}
	/// <summary>
	/// アバターのアニメファイルパス取得
	/// </summary>
	public static string GetAnimFilePath(int id, int weaponid, int animeid)
	{
		// id 1200305, weapon 1 and motion 7 give ".../Chara/012/anim/CA_012_01007.anim".
		string animFilePath = string.Format( "Assets/ExternalResources/Chara/{0:d3}/anim/CA_{0:d3}_{1:d2}{2:d3}", ( ( id / 100000 ) % 100 ), weaponid, animeid );
		
		animFilePath += ".anim";

		return animFilePath;
	}
	/// <summary>
	/// アニメーションをロードする
	/// </summary>
	public static AnimationClip DirectAvatarAnim( string path )
	{
		// A null load result casts to null, but a non-clip asset at the path makes the cast throw.
		AnimationClip clip = ( AnimationClip )Resources.LoadAssetAtPath( path, typeof( UnityEngine.Object ));

		return clip;
	}

	/// <summary>
	/// アバターのモーションアニメ設定
	/// </summary>
	public static List<string> SetAvatarAnim(Animation anim, int avatarID, int weaponID )
	{
		List<string> animeList = new List<string>();

		foreach( int motidID in Enum.GetValues( typeof( MOTION_ID ) ) )
		{
			string aminame = motidID.ToString(); 
			if ( aminame != string.Empty )
			{
				// Paths come from the fixed "000" folder whatever the model is. A null anim adds
				// nothing, which leaves the list empty.
				string animepath = GetAnimFilePathDebug( avatarID, weaponID, motidID); 

				AnimationClip animclip = (AnimationClip)Resources.LoadAssetAtPath( animepath, typeof(UnityEngine.Object) );

				if	( ( animclip != null ) && ( anim != null ) )
				{
					anim.AddClip( animclip, aminame );

					animeList.Add( aminame );
				}
			}
		}		return animeList;
	}
	/// <summary>
	/// アバターのアニメファイルパス取得
	/// </summary>
	public static string GetAnimFilePathDebug(int id, int weaponid, int animeid)
	{
		// Only the folder is fixed: id 1200305, weapon 1 and motion 7 give
		// ".../Chara/000/anim/CA_012_01007.anim".
		string animFilePath = string.Format( "Assets/ExternalResources/Chara/000/anim/CA_{0:d3}_{1:d2}{2:d3}", ( ( id / 100000 ) % 100 ), weaponid, animeid );
		
		animFilePath += ".anim";

		return animFilePath;
	}		
	/////////////////////////////////////////////////////////////////////////////////////////
	// Effect用
	/////////////////////////////////////////////////////////////////////////////////////////
	public static string GetEffectPath( int id )
	{
		// id 123456789 splits into 12, 3456, 78 and 9, giving
		// "Fx/12/3456/prefab/EP_12_3456_78_9.prefab".
		string effectPath = string.Format( "Assets/ExternalResources/Fx/{0:d2}/{1:d4}/prefab/EP_{0:d2}_{1:d4}_{2:d2}_{3:d1}.prefab", 
			( id / 10000000 ), 
			( ( id % 10000000 ) /1000 ),
			( ( id % 1000 ) /10 ), 
			( id % 10 ) );
			return effectPath;
	}
	
	public static string GetEffectAnimName( int id )
	{
		// id 1234567 gives "EA_12_345_67".
		string effectPath = string.Format( "EA_{0:d2}_{1:d3}_{2:d2}", ( id / 100000 ), ( ( id % 100000 ) /100 ), ( id % 100 ) );
		return effectPath;
	}
	
	public static string GetSEPath( int id )
	{
		// id 1234567 gives "12/se_12_3456_7". The last digit is not padded and no extension is
		// added.
		string sePath = string.Format( "{0:d2}/se_{0:d2}_{1:d4}_{2:d}", ( id / 100000 ), ( ( id % 100000 ) /10 ), ( id % 10 ) );
		return sePath;
	}
	
	public static string GetVoicePath( int id )
	{
		// id 10005 gives "0001/00010005/vo_00010005".
		string voicePath = string.Format( "{0:d4}/{0:d4}{1:d4}/vo_{0:d4}{1:d4}", ( id / 10000 ), ( id % 10000 ) );
		return voicePath;
	}
}
