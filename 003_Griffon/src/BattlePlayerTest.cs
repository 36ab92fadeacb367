/*
 * Integration test that builds one battle player. It waits for the network manager, creates a
 * debug player, converts the selected character into player information and installs a fresh
 * CharaManager. It then loads that character's asset bundle and creates a manually controlled
 * battle player, and the test passes only when that creation returns non-null.
 */
using UnityEngine;
using System.Collections;

using Solleren.Griffon.Network;
using Game.NewResources;

using Griffon.mission_protocol;
using Griffon.Models;

using Game.Manager;

public class BattlePlayerTest : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		// Started by name so the setup can run across frames while Start returns at once.
		StartCoroutine( "WaitSetUp" );
	}

	/// <summary>
	/// プレイヤーをつくり終わるのを待ってからセットアップ
	/// </summary>
	/// <returns></returns>
	private IEnumerator WaitSetUp()
	{
		while ( NetworkManager.GetInstance() == null )
		{
			yield return null;
		}

		//初期化
		DebugSetup.MakePlayer( "self", GENDER.MALE, JOB.BLADE, 1 );

		Griffon.Models.UserInfoModel.Get().WebRoomInfo.MasterQuestId = GriffonData.QuestIdentifier.Default;

		Solleren.Griffon.Network.CharacterInfo charainfo = UserInfoModel.Get().GetSelectedCharacter();
		var pi = PlayerInformationExtensions.Convert( charainfo );
		//バトルプレイヤー作ったりする

		CharaManager chara_manager = new CharaManager();
		// The manager is registered before it is initialized and before loading begins, so
		// GetInstance inside the load callback finds this same instance.
		ManagerBase<CharaManager>.SetInstance( chara_manager );

		ManagerBase<CharaManager>.GetInstance().InitializeManager();

		var waitLoading = ResourcesManager.GetInstance().characterDataloader.LoadCharacterAssetBundle(
					  pi, 
					  ( bool result ) =>
					  {

						var battleplayer = ManagerBase<CharaManager>.GetInstance().CreateBattlePlayer(
							pi.objectid,
							pi,
							OBJECT_CONTROL_TYPE.MANUAL,
						   false,
						   false ) ;
						 // A null result never calls Pass, so the test does not pass.
						 if( null!=battleplayer )
						 {
							 IntegrationTest.Pass( gameObject );
						 }
					  }
					);
		// Steps the loader's enumerator by hand, one step per frame, until it ends.
		while ( waitLoading.MoveNext() )
		{
			yield return null;
		}
	}
}
