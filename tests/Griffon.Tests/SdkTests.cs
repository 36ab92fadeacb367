using System.Reflection;
using Griffon.Models;
using Solleren.Griffon.Network;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	/// <summary>Part 003's developer tools and SDK hooks: the connection select scene, the analytics notified at start, the debug quest scene.</summary>
	public class SdkTests : EngineTest
	{
		// The launch scene of the developers' builds as the scene file holds it: the inactive main
		// object, the scene pointing at it, the items for LocalServer and Inhouse (the scene's
		// default) under the selector, and an OK button.
		static (GameMainObject main, GameObject localServer, GameObject inhouse, GameObject ok) ConnectionScene()
		{
			var mainObject = new GameObject("GameMainObject");
			mainObject.SetActive(false);
			var main = mainObject.AddComponent<GameMainObject>();

			var sceneObject = new GameObject("ConnectionStartScene");
			sceneObject.SetActive(false);
			var scene = sceneObject.AddComponent<ConnectionStartScene>();
			scene.m_gameMainObject = main;
			scene.m_ConnectionSelect = new GameObject("ConnectionSelect");
			scene.m_ConnectionSelectKr = new GameObject("ConnectionSelectKr");
			sceneObject.SetActive(true);

			GameObject Item(GameMainObject.AccessPointType type)
			{
				var item = new GameObject(type.ToString());
				item.transform.parent = scene.m_ConnectionSelect.transform;
				var select = item.AddComponent<ConnectionSelectItem>();
				select.m_type = type;
				select.m_checkbox = item.AddComponent<UICheckbox>();
				return item;
			}
			var localServer = Item(GameMainObject.AccessPointType.LocalServer);
			var inhouse = Item(GameMainObject.AccessPointType.Inhouse);

			var ok = new GameObject("OK");
			var button = ok.AddComponent<UIButtonMessage>();
			button.target = sceneObject;
			button.functionName = "Btn_ConnectionSelected";
			EngineLoop.Run(1);
			return (main, localServer, inhouse, ok);
		}

		static bool Checked(GameObject item) { return item.GetComponent<UICheckbox>().isChecked; }

		[Fact]
		public void SelectingLocalServerStartsTheGameAgainstLocalhost3000()
		{
			using var server = new NetworkApiTests.ApiServer(3000);
			server.Answers["/v1/common/version"] = (200, "{\"major\":2,\"minor\":10,\"revision\":0,\"e\":false}");
			var (main, item, _, ok) = ConnectionScene();

			item.SendMessage("OnActivate", true);   // the checkbox ticked
			ok.SendMessage("OnClick");               // then OK
			EngineLoop.Run(2);
			Assert.True(main.gameObject.activeSelf);

			bool versionMatched = false;
			Griffon.Models.AccountModel.Get().VersionCheck(() => versionMatched = true, null);
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return versionMatched; }, 5000));
			Assert.Equal("/v1/common/version", Assert.Single(server.Requests).path);
		}

		[Fact]
		public void OneServerStaysTickedInTheSelector()
		{
			var (_, localServer, inhouse, _) = ConnectionScene();
			Assert.Equal((false, true), (Checked(localServer), Checked(inhouse)));

			localServer.SendMessage("OnActivate", true);
			Assert.Equal((true, false), (Checked(localServer), Checked(inhouse)));
			localServer.GetComponent<UICheckbox>().isChecked = false;   // the player unticks it
			localServer.SendMessage("OnActivate", false);
			Assert.True(Checked(localServer));
			Assert.Equal(GameMainObject.AccessPointType.LocalServer, MonoInstance<ConnectionStartScene>.GetInstance().AccessPoint);
		}

		[Fact]
		public void StartNotifiesTheAnalyticsThreeSecondsLater()
		{
			// Analytics is made on its first use, so its slot tells whether the notification came.
			FieldInfo slot = typeof(SingletonClass<Analytics>).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
			slot.SetValue(null, null);
			ConnectionScene().ok.SendMessage("OnClick");   // the default server: no call is made

			EngineLoop.RunUntil(() => Time.time >= 2.9f, 1000);
			Assert.Null(slot.GetValue(null));
			Assert.True(EngineLoop.RunUntil(() => slot.GetValue(null) != null, 30));
			object notified = typeof(Analytics).GetField("analytics", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(slot.GetValue(null));
			Assert.IsType<UnityAnalytics>(notified);   // a desktop player's
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
		}
	
		[Fact]
		public void DebugQuestSceneMakesThePlayerTheOfflineBattleReads()
		{
			// Without a battle scene beside it, the debug scene sets up at its Start.
			var scene = new GameObject("_DebugQuestScene").AddComponent<_DebugQuestScene>();
			scene.QuestID = 5;
			scene.m_gender = GENDER.FEMALE;
			scene.m_job = JOB.WIZARD;
			scene.m_level = 7;
			EngineLoop.Run(1);

			// As BattleScene.OfflineBoot reads its player and quest.
			var player = PlayerInformationExtensions.Convert(UserInfoModel.Get().GetSelectedCharacter());
			Assert.Equal(("self", 7, (uint)JOB.WIZARD, (uint)GENDER.FEMALE),
				(player.personaldata.name, (int)player.baseinfo.level, player.avatar.avatar[(uint)ITEM_TYPE.JOB], player.avatar.avatar[(uint)ITEM_TYPE.SEX]));
			Assert.Equal(5, UserInfoModel.Get().WebRoomInfo.MasterQuestId.code);
		}
	}
}
