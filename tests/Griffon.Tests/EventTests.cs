using System.Collections.Generic;
using System.Threading;
using Game.Manager;
using Game.NewResources;
using Griffon.Models;
using GriffonData;
using Solleren.Griffon.Network;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	/// <summary>Part 003's events: triggers raised by the scenes, the tutorial state scripts, the battle event prefabs.</summary>
	public class EventTests : EngineTest, System.IDisposable
	{
		public new void Dispose()
		{
			GameButton.RemoveFunctionLock(ButtonEventID.ToAll);
			UserInfoModel.Get().SelectActiveCharacter(0);
			DatabaseAsset.GetInstance().Database = null;        // as before the start loads it
			InputControl.deleteInstance();
			ManagerBase<CharaManager>.SetInstance(null);
			base.Dispose();
		}

		// As GameMainObject's GlobalSetUp adds it.
		static EventManager MakeEventManager()
		{
			return new GameObject("GameMainObject").AddComponent<EventManager>();
		}

		static CharacterInfo SelectCharacter(int state_id)
		{
			var chara = new CharacterInfo { Id = 77, JobCode = (int)JOB.SWORDMASTER, StateId = state_id, SwitchableJobCodes = new List<int?>() };
			UserInfoModel.Get().UpdateCharacterInfo(chara);
			UserInfoModel.Get().SelectActiveCharacter(chara.Id);
			return chara;
		}

		[Fact]
		public void SceneTriggerWithNoScriptRunningFiresItsResult()
		{
			MakeEventManager();
			int results = 0;

			EventTriggerExtensions.Event_Scene_Enter_Title(new EventTrigger().SetOnResult(() => results++));

			Assert.Equal(1, results);
		}

		[Fact]
		public void TutorialStateRaisesTheStateOnTheServerOnceItsQuestIsClearedAndGivesWay()
		{
			// The start as examples/Start runs it, up to the title, and the login on the shipped data, with the API
			// stand-in at the LocalServer access point.
			GameMainObject game = CoreTests.StartToTitle();
			var manager = game.GetComponent<EventManager>();
			using (var server = new NetworkApiTests.ApiServer(3000))
			{
				Assert.False(CoreTests.Login(game, server, (2, 10, 0)));
				var chara = SelectCharacter(EventTutorialConstants.TutorialProgress_2);
				QuestParamManager.GetInstance().Register();

				// Choosing the character starts the script of its tutorial state, which locks what that state keeps shut.
				EventTriggerExtensions.Event_CharacterSelect_ToSelect(new EventTrigger());
				Assert.IsType<EVT_Tuto_State_20>(Assert.Single(manager.m_ctrlEventScripts));
				Assert.True(GameButton.IsFunctionLocked(ButtonEventID.Permanent_Guild));

				server.Answers["/v1/characters/update_state"] = (200, "{}");
				int results = 0;
				// Home before the story quest is cleared: nothing to do, home goes on.
				EventTriggerExtensions.Event_Scene_Enter_Home(new EventTrigger().SetOnResult(() => results++));
				Assert.Equal(1, results);

				// Home after it: the server's infos of the shipped MAIN story quest (3) say it is cleared, and the
				// state holds home until the server has raised the tutorial state.
				server.Answers["/v1/quests/infos"] = (200, "{\"questInfos\":[{\"masterQuestCode\":3,\"unexplored\":0}]}");
				game.StartCoroutine(QuestRoomModel.UpdateQuestParam(new List<int?> { 3 }));   // as a story quest's clear updates it
				Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return QuestParamManager.FindQuestParam(new QuestIdentifier(3))?._serverData != null; }, 3000));
				server.Requests.Clear();
				EventTriggerExtensions.Event_Scene_Enter_Home(new EventTrigger().SetOnResult(() => results++));
				Assert.Equal(1, results);
				Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return results == 2; }, 3000));

				Assert.Contains("\"state_id\":30", Assert.Single(server.Requests).body);
				Assert.Equal(EventTutorialConstants.TutorialProgress_3, chara.StateId);
			}
			EventTriggerExtensions.Event_Tutorial_Update(new EventTrigger());   // a repeated update starts no second state 30
			EngineLoop.Step();
			var state30 = Assert.IsType<EVT_Tuto_State_30>(Assert.Single(manager.GetComponents<EventScriptBase>()));
			Assert.False(GameButton.IsFunctionLocked(ButtonEventID.Permanent_Guild));

			// Back at the title the tutorial script leaves.
			EventTriggerExtensions.Event_Scene_Enter_Title(new EventTrigger());
			EngineLoop.Step();
			Assert.False(state30);
		}

		[Fact]
		public void CharacterSelectDropsTheCharacterTutorialButKeepsTheHomeEvent()
		{
			var manager = MakeEventManager();
			SelectCharacter(EventTutorialConstants.TutorialProgress_1);
			EventTriggerExtensions.Event_CharacterSelect_ToSelect(new EventTrigger());
			var flag = TutorialProgressionModel.Get().GetFlag(ONLY_ONCE_TUTORIAL.UPDATE_DESCRIPTION);
			flag.IsInitial = true;                              // the server says it was never shown
			EventTriggerExtensions.Event_Scene_HomeUpdateDescription(new EventTrigger());
			Assert.Equal(2, manager.m_ctrlEventScripts.Length);

			EventTriggerExtensions.Event_CharacterSelect_Enter(new EventTrigger());
			EngineLoop.Step();

			Assert.IsType<EVT_UpdateDescription>(Assert.Single(manager.GetComponents<EventScriptBase>()));
			Assert.Equal(-1, UserInfoModel.Get().SelectCharacterStateID);
			flag.IsInitial = false;
		}

		[Fact]
		public void TutorialStateHoldsTheResultOfALostBattleForItsRetryDrama()
		{
			MakeEventManager();
			SelectCharacter(EventTutorialConstants.TutorialProgress_1);
			EventTriggerExtensions.Event_CharacterSelect_ToSelect(new EventTrigger());
			int results = 0;

			// As BtlUIMain and QuestResultController raise them: a won battle goes on to the result screen at once...
			EventTriggerExtensions.Event_Battle_Result(new EventTrigger(new EventBattleQuestResult { isClear = true }));
			EventTriggerExtensions.Event_Battle_QuestResultAfter(new EventTrigger().SetOnResult(() => results++));
			Assert.Equal(1, results);

			// ...a lost one waits for the quest-failure drama.
			EventTriggerExtensions.Event_Battle_Result(new EventTrigger(new EventBattleQuestResult { isClear = false }));
			EventTriggerExtensions.Event_Battle_QuestResultAfter(new EventTrigger().SetOnResult(() => results++));
			Assert.Equal(1, results);
		}

		[Fact]
		public void OrderingAStoryQuestStartsItsStoryScriptInPlaceOfTheLastOne()
		{
			var manager = MakeEventManager();
			DatabaseAsset.GetInstance().Database = new GriffonDatabase
			{
				QuestTable = new List<QuestTableItem>
				{
					new QuestTableItem { questId = new QuestIdentifier(1), is_story = true, storyType = STORY_TYPE.STORY_HOME },
					new QuestTableItem { questId = new QuestIdentifier(2), is_story = true, storyType = STORY_TYPE.STORY_AREA_OPEN },
				},
			};

			// As the quest room and quest detail screens order them.
			EventTriggerExtensions.Event_Quest_Order(new EventTrigger(new EventQuestParam(new QuestIdentifier(1))));
			Assert.IsType<EVT_STORY_HOME>(Assert.Single(manager.m_ctrlEventScripts));
			EventTriggerExtensions.Event_Quest_Order(new EventTrigger(new EventQuestParam(new QuestIdentifier(2))));
			EngineLoop.Step();

			Assert.IsType<EVT_STORY_AREA_OPEN>(Assert.Single(manager.GetComponents<EventScriptBase>()));
		}

		// A home story step, ordered, then home: home waits for its drama and the quest's clear, then
		// goes on.
		[Theory]
		[InlineData(STORY_TYPE.STORY_AREA_OPEN)]
		[InlineData(STORY_TYPE.STORY_HOME)]
		public void HomeStoryHoldsTheWayHomeUntilItsDramaAndClearAreDone(STORY_TYPE story)
		{
			using var server = new NetworkApiTests.ApiServer(3000);
			server.Answers["/v1/quests/clear_story"] = (200, "{}");
			var window = UiTests.Prefab<UICharacterDrama>("CharacterDrama");
			BattleTests.Parts(window, "colliderParent", "leftCharacter", "rightCharacter", "filterSprite", "pleaseTapObject", "productionSkipObject");
			UiTests.Register("WindowIndex/CharacterDrama", window);
			var line = new CharacterDramaData { index = 2000, target = CharacterDramaTarget.AnalysisOnly, text = "", tapDelay = 1f };
			UiTests.StartGame(new GriffonDatabase
			{
				QuestTable = new List<QuestTableItem> { new QuestTableItem { questId = new QuestIdentifier(2), is_story = true, storyType = story } },
				CharacterDramaTable = new Dictionary<int, List<CharacterDramaData>> { { 2, new List<CharacterDramaData> { line } } },
			});
			EventTriggerExtensions.Event_Quest_Order(new EventTrigger(new EventQuestParam(new QuestIdentifier(2))));
			int results = 0;

			// As HomeScene raises it on the way home, and waits for its result.
			EventTriggerExtensions.Event_Scene_GoToHome(new EventTrigger().SetOnResult(() => results++));
			Assert.Equal(0, results);
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return results == 1; }, 300));
			Assert.Equal("/v1/quests/clear_story", Assert.Single(server.Requests).path);
		}

		// A camera rig: its component over a child camera of that tag.
		static T Rig<T>(GameObject root, string cameraTag) where T : Component
		{
			var rig = new GameObject(cameraTag + "Root");
			rig.transform.parent = root.transform;
			var camera = new GameObject(cameraTag) { tag = cameraTag };
			camera.AddComponent<Camera>();
			camera.transform.parent = rig.transform;
			return rig.AddComponent<T>();
		}

		[Fact]
		public void BattleEventPrefabPlaysItsStagesThroughToEventDone()
		{
			// From the start: the login loads the shipped database.
			GameMainObject game = CoreTests.StartToTitle();
			using (var api = new NetworkApiTests.ApiServer(3000)) Assert.False(CoreTests.Login(game, api, (2, 10, 0)));
			// What the battle scene holds for its events: the camera root with its event camera, the
			// effect root, the sound manager (the launch scene's), the mob's (blank) model and shadow.
			var cameraRoot = new GameObject("CameraRoot");
			cameraRoot.SetActive(false);
			var cameras = cameraRoot.AddComponent<CameraRootComponent>();
			cameras.NormalCameraRoot = Rig<CameraComponent>(cameraRoot, "MainCamera");
			cameras.EventCameraRoot = Rig<EventCameraComponent>(cameraRoot, "EventCamera");
			cameraRoot.SetActive(true);
			new GameObject("EffectRoot") { tag = "EffectRoot" }.AddComponent<EffectRootController>();
			var sound = MonoInstance<SoundManager>.GetInstance();
			sound.VolumeRate = 0.5f;
			Resources.Register(ResourcesManager.AllInOneModelPath(201, 3, 0), new GameObject("AO_201_003_00"));
			Resources.Register("Chara/Common/Shadow", EngineLoop.NewPrefab("Shadow"));

			// The end event the shipped quest 5 names (BattleScene reads it when the room's quest ends): its
			// prefab, with its effect id and camera path, loaded through the call BattleEventController.BeginEvent
			// makes (BeginEvent itself also needs the battle UI and the character manager).
			string name = QuestTableHelper.GetQuestInfo(new QuestIdentifier(5)).endeventName;
			GameObject prefab = EngineLoop.NewPrefab(name);
			var path = EngineLoop.NewPrefab("Camera0");
			path.transform.parent = prefab.transform;
			path.AddComponent<CameraPathBezierAnimator>().playOnStart = true;
			var prefabScript = (BattleEventScriptBase)prefab.AddComponent(System.Type.GetType(name + ", Griffon"));
			prefabScript.effectIDs = new[] { 5001 };
			prefabScript.cameraPaths = new[] { path.AddComponent<CameraPathController>() };
			Resources.Register("BattleEvent/" + name, prefab);
			var script = ResourcesManager.GetInstance().LoadBattleEvent(name).GetComponent<BattleEventScriptBase>();
			float start = Time.time;

			// GameMainObject.Update hands the resource loads on each frame.
			float lowest = 1f;
			Assert.True(EngineLoop.RunUntil(() =>
			{
				ResourcesManager.GetInstance().Update();
				lowest = Mathf.Min(lowest, sound.VolumeRate);
				return script.IsEventDone;
			}, 1000));

			Assert.InRange(Time.time - start, 5.6f, 6f);        // its stages: 1 s music fade, 0.1 + 2.5 + 1 s, 1 s fade back
			Assert.Equal(0.35f, lowest, 3);                      // the music lowered to 0.7 during the event,
			Assert.Equal(0.5f, sound.VolumeRate, 3);             // and back at the end
			Assert.Same(script.transform, script.GetComponentInChildren<EventCharacterController>().transform.parent);
			Assert.False(prefabScript.IsEventDone);              // the prefab itself stays as it was
			Assert.True(cameras.EventCameraRoot.gameObject.activeSelf);
		}

		[Fact]
		public void TutorialBattlePlaysTheDramasItsStageQueuesOneAtATimeUntilTheRoundResultDeletesIt()
		{
			using var server = new NetworkApiTests.ApiServer(3000);
			// The drama window's prefab, and the battle tutorial's dramas: one line each, held 2 s.
			var window = UiTests.Prefab<UICharacterDrama>("CharacterDrama");
			foreach (string field in new[] { "colliderParent", "pleaseTapObject", "productionSkipObject" }) UiTests.Set(window, field, UiTests.Child<Transform>(window, field).gameObject);
			foreach (string field in new[] { "leftCharacter", "rightCharacter" }) UiTests.Set(window, field, UiTests.Child<UICharacterDramaPart>(window, field));
			UiTests.Set(window, "filterSprite", UiTests.Child<UISprite>(window, "filter"));
			UiTests.Register("WindowIndex/CharacterDrama", window);
			var lines = new List<CharacterDramaData>();
			foreach (int index in new[] { 1, 2 }) lines.Add(new CharacterDramaData { index = index, target = CharacterDramaTarget.AnalysisOnly, text = "", tapDelay = 2f });
			UiTests.StartGame(new GriffonDatabase { CharacterDramaTable = new Dictionary<int, List<CharacterDramaData>> { { CharacterDramaConstants.BattleTutorialEvent, lines } } });
			new GameObject("EffectRoot") { tag = "EffectRoot" }.AddComponent<EffectRootController>();   // the battle scene's, for its character manager
			var charas = new CharaManager();
			ManagerBase<CharaManager>.SetInstance(charas);
			charas.InitializeManager();
			InputControl.makeInstance();
			var load = BattleTutorialEventController.CreateControl();    // the battle scene's loading, in a tutorial quest
			while (load.MoveNext()) { }

			// The stage's two tutorial rects: one waits for the player's character, the other for an allied creep.
			var player = new GameObject("Player") { layer = LayerMask.NameToLayer("MyCharacter") }.AddComponent<BoxCollider>();
			var creep = new GameObject("Creep") { layer = LayerMask.NameToLayer("Friend") }.AddComponent<BoxCollider>();
			var rects = new GameObject[2];
			for (int i = 0; i < 2; i++)
			{
				rects[i] = new GameObject("TutorialRect" + i);
				rects[i].AddComponent<BoxCollider>();
				var rect = rects[i].AddComponent<BattleTutorialRect>();
				UiTests.Set(rect, "dramaId", i + 1);
				UiTests.Set(rect, "triggerObject", (BattleTutorialRect.TriggerObject)i);
				UiTests.Set(rect, i == 0 ? "IsPausePlayer" : "IsPauseAI", true);
			}
			EngineLoop.Step();
			// As the physics engine reports them, in one frame: each rect sees what it waits for.
			rects[0].SendMessage("OnTriggerStay", player);
			rects[1].SendMessage("OnTriggerStay", creep);
			EngineLoop.Step();
			Assert.False(rects[0] || rects[1]);                            // each rect fires once and goes

			UICharacterDrama drama = null;
			Assert.True(EngineLoop.RunUntil(() => (drama = Object.FindObjectOfType<UICharacterDrama>()) != null && drama.IsOpen(), 100));
			float opened = Time.time;
			Assert.True(InputControl.GetInstance().Pause);                // the player's input held while the first drama plays
			Assert.False(charas.IsPauseAllAI);
			Assert.True(EngineLoop.RunUntil(() => charas.IsPauseAllAI, 300));
			Assert.InRange(Time.time - opened, 2.6f, 2.8f);                // the second starts once the first has closed (2 s, and 0.6 s to close)
			Assert.False(InputControl.GetInstance().Pause);
			Assert.True(drama.IsOpen());

			// The round result deletes the controller mid-drama: the drama closes, the AI runs again.
			BattleTutorialEventController.DeleteControl();
			Assert.False(charas.IsPauseAllAI);
			EngineLoop.Run(60);                                             // 1 s: closed (0.6 s) well before its 2 s were over
			Assert.False(drama.IsOpen() || charas.IsPauseAllAI);
		}

		// A drama closed while its line is held and at once requested again holds the new line its
		// full 2 s: the closed run stops where it was and does not close the window at its own end.
		[Fact]
		public void DramaClosedAndRequestedAgainAtOnceHoldsTheNewLineItsFullTime()
		{
			var window = UiTests.Prefab<UICharacterDrama>("CharacterDrama");
			BattleTests.Parts(window, "colliderParent", "leftCharacter", "rightCharacter", "filterSprite", "pleaseTapObject", "productionSkipObject");
			UiTests.Register("WindowIndex/CharacterDrama", window);
			var line = new CharacterDramaData { index = 1, target = CharacterDramaTarget.AnalysisOnly, text = "", tapDelay = 2f };
			UiTests.StartGame(new GriffonDatabase { CharacterDramaTable = new Dictionary<int, List<CharacterDramaData>> { { 1, new List<CharacterDramaData> { line } } } });
			UICharacterDrama.Play(1, 1);
			UICharacterDrama drama = null;
			Assert.True(EngineLoop.RunUntil(() => (drama = Object.FindObjectOfType<UICharacterDrama>()) != null && drama.IsOpen(), 100));
			EngineLoop.Run(30);
			drama.Close();
			UICharacterDrama.Play(1, 1);
			float requested = Time.time;
			Assert.True(EngineLoop.RunUntil(() => !drama.IsOpen(), 300));
			Assert.InRange(Time.time - requested, 2.5f, 2.7f);             // its 2 s, and 0.6 s to close
		}
	}
}
