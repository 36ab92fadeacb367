using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Game.Manager;
using Griffon.mission_protocol;
using GriffonData;
using Griffon.Models;
using Solleren.Griffon.Network;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	public class BattleTests : EngineTest, IDisposable
	{
		const uint MobId = 100, ActionId = 51, StoneId = 7;

		readonly GriffonDatabase _db = new GriffonDatabase
		{
			StringTable = new Dictionary<uint, Dictionary<uint, string>>(),
			ClientSettings = new ClientSettingsData { Common = new ClientSettingsData.CommonSettings() },
			JobTable = new Dictionary<JOB, JobData> { { JOB.WARRIOR, new JobData { NormalSkillSlot = new List<uint>() } } },
			LevelParamTable = new Dictionary<JOB, JobInfo> { { JOB.WARRIOR, new JobInfo { Params = new List<LevelParamInfo> { new LevelParamInfo { level = 10, strength = 50, intelligence = 40, dexterity = 25 } } } } },
			// status: max HP, strength, magic attack, vitality, magic defence, dexterity, agility.
			MobTable = new Dictionary<uint, MOB_DATA> { { MobId, new MOB_DATA { id = MobId, modelType = 1, modelCategory = 2, variation = 3, status = new[] { 300, 20, 0, 20, 20, 0, 10 },
				resistanceAttribute = new[] { 0, 0, 0, 10, 0, 0, 0 }, skilSlot = new List<MOB_DATA.SkillData> { new MOB_DATA.SkillData { id = 9, level = 1 } }, conditionResistParams = new Dictionary<BATTLE_CONDITION_KIND, uint>(), physicalDamageReduce = 1f, magicalDamageReduce = 1f, bodyRadius = 0.5f, height = 2f, WalkSpeed = 3f } } },
			SkillTable = new Dictionary<long, SKILL_DATA> { { SkillTableHelper.MakeSkillDataKey(9, 1), new SKILL_DATA { id = 9, level = 1, skillActions = new List<SKILL_ACTION_DATA>() } } },
			ConditionVisualTable = new Dictionary<ConditionAction, ConditionVisualData> { { ConditionAction.STONE, new ConditionVisualData { id = ConditionAction.STONE, switchableEffectID = new int[2] } } },
			SkillActionTable = new Dictionary<uint, SKILL_ACTION_DATA> { { ActionId, new SKILL_ACTION_DATA { id = ActionId, PhysicalAttack = 8f, MagicAttack = 4f, condition = new SkillActionDataCondition() } } },
			ConditionTable = new Dictionary<uint, ConditionData> { { StoneId, new ConditionData { id = StoneId, kind = BATTLE_CONDITION_KIND.STONE, lifetime = 1f,
				conditions = new List<ConditionEffectData> { new ConditionEffectData { type = BATTLE_CONDITION.STONE, actionType = ConditionAction.CORE_EVENT_DAMAGE_STONE } } } } },
			AttributeResistanceTable = new List<AttributeResistanceData>(),
		};

		CharaManager _chara;
		Griffon.Lorlavik.Listener _listener;

		// What the battle scene holds and starts before its characters come: the game's main object
		// (offline, so its action server is the in-process one), the effect root, the character manager.
		void StartBattle()
		{
			DatabaseAsset.GetInstance().Database = _db;
			Resources.Register("Chara/Common/Shadow", new GameObject("Shadow"));
			Resources.Register(Game.NewResources.ResourcesManager.AllInOneModelPath(1, 2, 3), new GameObject("AO_001_002_03"));
			new GameObject("EffectRoot") { tag = "EffectRoot" }.AddComponent<EffectRootController>();
			var main = new GameObject("GameMainObject").AddComponent<GameMainObject>();
			main.OfflineMode = true;
			main.UpdateAccessPoint(GameMainObject.AccessPointType.LocalServer);
			EngineLoop.Run(1);
			_chara = new CharaManager();
			ManagerBase<CharaManager>.SetInstance(_chara);
			_chara.InitializeManager();
		}

		// The player's information as the action server sends it: a level 10 warrior.
		static playerinformation Self()
		{
			var pi = new playerinformation { objectid = 1, personaldata = { name = "p" }, skills = new uint[8], passiveskills = new passiveskill_struct[0], equip_item = new equip_item_struct[35] };
			pi.avatar.avatar = new uint[12];
			pi.avatar.avatar[(int)avatar_info_type.JOB] = (uint)JOB.WARRIOR;
			for (int i = 0; i < pi.equip_item.Length; i++) pi.equip_item[i].prefix = new prefix_struct[0];
			pi.baseinfo = new baseinformation { level = 10, hp = 500, maxhp = 500, condition = new battle_condition_struct[0], battlestatus = new status_value_struct[32], privateflag = new uint[4] };
			return pi;
		}

		PlayerBattleData Player(Vector3 position)
		{
			var pi = Self();
			var player = (PlayerBattleData)_chara.CreateBattlePlayer(pi.objectid, pi, OBJECT_CONTROL_TYPE.REMOTE, false, false);
			player.CachedTransform.position = position;
			return player;
		}

		// A mob's information as the action server sends it.
		static npcinformation Npc(uint objectId, uint masterId)
		{
			var ni = new npcinformation { objectid = objectId, masterid = masterId, hates = new hatevalue_struct[0], partsobject = new uint[0], levelbuilduprate = 1f };
			ni.baseinfo = new baseinformation { level = 1, teamid = 1, hp = 300, maxhp = 300, condition = new battle_condition_struct[0], battlestatus = new status_value_struct[32], privateflag = new uint[4] };
			return ni;
		}

		MobBattleData Mob(uint objectId, Vector3 position)
		{
			var ni = Npc(objectId, MobId);
			var mob = (MobBattleData)_chara.CreateBattleMob(ni, null, false);
			mob.CachedTransform.position = position;
			return mob;
		}

		// The player lands the skill action on the mob, as a bullet or a hit box does, and the frame runs.
		void Hit(PlayerBattleData player, MobBattleData mob, SKILL_ACTION_DATA action = null)
		{
			if (player.HitCtrl == null)
			{
				CharaManager.SetupClientControlComponent(player);
				EngineLoop.Run(1);
			}
			player.HitCtrl.RequestAddDamage(new SKILL_DATA { id = 5, level = 1 }, action ?? _db.SkillActionTable[ActionId], player.CachedTransform.position, mob);
			EngineLoop.Run(2);
		}

		public new void Dispose()
		{
			NetworkManager.GetInstance()?.DisconnectServer();
			_listener?.Dispose();
			base.Dispose();
			ManagerBase<CharaManager>.SetInstance(null);
			DatabaseAsset.GetInstance().Database = null;
			Database.GetInstance().ResetModelAll();
		}

		[Fact]
		public void PlayerHitLowersTheMobsHpByThePhysicalFormula()
		{
			StartBattle();
			var player = Player(Vector3.zero);
			var mob = Mob(2, new Vector3(1f, 0f, 0f));
			EngineLoop.Run(2);

			Hit(player, mob);

			// Physical: D = weapon 0 + (strength 50 - vitality 20) / 2 held to the level, 10; stabiliser
			// max(0 / 6, 5) / vitality 20; skill 8; accuracy (25 + 5 + 0) / 3 over agility 10 is 1: 20.
			// Magical the same way over intelligence 40, magic defence 20 and skill 4: 10.
			Assert.Equal(300 - 20 - 10, mob.NowHp);
			Assert.Equal(500, player.NowHp);
		}

		[Fact]
		public void TwoMobsOfOneMasterFromTheModelCacheEachStartAndDieOnTheServersWord()
		{
			StartBattle();
			var player = Player(Vector3.zero);
			// The second is copied from the cached model, as the first is.
			var first = Mob(2, new Vector3(1f, 0f, 0f));
			var second = Mob(3, new Vector3(-1f, 0f, 0f));
			_db.MobTable[MobId].isDeathActing = true;   // dies in its death motion, without a blow-off
			NetworkManager network = NetworkManager.GetInstance();
			Assert.True(network.ConnectServer());
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return network.GetSenderServer() != null; }, 5000));
			Action<MobBattleData> kill = mob =>
			{
				network.GetSenderServer().Senddead_npc((uint)enum_deadtype.KILLED, player.ObjectID, mob.ObjectID, new private_drop_struct[0], new public_drop_struct[0]);
				Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return mob.IsDead; }, 5000));
				EngineLoop.Run(2);   // its dead state begins
			};

			kill(second);
			Assert.True(second.ImmobilizedFlag.IsActive());
			// Each runs its own states: the other's death does not hold it.
			Assert.False(first.IsDead);
			Assert.False(first.ImmobilizedFlag.IsActive());
			kill(first);
			Assert.True(first.ImmobilizedFlag.IsActive());
		}

		[Fact]
		public void StoneFromAHitHoldsTheMobUntilItsTimeIsUp()
		{
			StartBattle();
			var player = Player(Vector3.zero);
			var mob = Mob(2, new Vector3(1f, 0f, 0f));
			_db.SkillActionTable[ActionId].condition = new SkillActionDataCondition { data = _db.ConditionTable[StoneId], probabilityOfCondition = 100 };
			EngineLoop.Run(2);

			Hit(player, mob);
			Assert.True(mob.ConditionCtrl.IsActive(ConditionAction.CORE_EVENT_DAMAGE_STONE));
			Assert.True(mob.ConditionCtrl.IsImmobilized());

			// The server's clock passes the condition's one second.
			ServerTime clock = NetworkManager.GetInstance().ServerTime;
			clock.SetNowServerTime(clock.Now + 1500);
			EngineLoop.Run(2);
			Assert.False(mob.ConditionCtrl.IsActive(ConditionAction.CORE_EVENT_DAMAGE_STONE));
			Assert.False(mob.ConditionCtrl.IsImmobilized());
		}

		[Fact]
		public void FireSkillAddsAttributeDamageOverTheResistanceAndAMobsReduceCutsThePhysicalPart()
		{
			StartBattle();
			var player = Player(Vector3.zero);
			var burnt = Mob(2, new Vector3(1f, 0f, 0f));
			_db.MobTable[MobId].physicalDamageReduce = 0.5f;
			var armoured = Mob(3, new Vector3(-1f, 0f, 0f));
			EngineLoop.Run(2);

			// Fire 30 against the mob's fire resistance 10: the attribute part is twice the
			// physical and magical base (20 + 10).
			Hit(player, burnt, new SKILL_ACTION_DATA { id = ActionId, PhysicalAttack = 8f, MagicAttack = 4f, attributeType = ATTRIBUTE.FIRE, attributeValue = 30, condition = new SkillActionDataCondition() });
			Assert.Equal(300 - 30 - 60, burnt.NowHp);

			// A physical reduce of 0.5 halves the physical part only.
			Hit(player, armoured);
			Assert.Equal(300 - 10 - 10, armoured.NowHp);
		}

		// The target HP gauge as its prefab holds it, its open/close clip 0.5 s long: a target
		// attached while the gauge closes after the last one went counts alone in the maximum.
		[Fact]
		public void TargetGaugeReopenedWhileClosingHoldsOnlyTheNewTargetsMaximumHp()
		{
			StartBattle();
			var first = Mob(2, new Vector3(1f, 0f, 0f));
			var second = Mob(3, new Vector3(-1f, 0f, 0f));
			var gauge = UiTests.Prefab<BtlTargetHP>("TargetHP");
			Parts(gauge, "m_collectObject", "m_animation", "m_gaugeSprite");
			gauge.m_animClipName = "open";
			gauge.m_animation.AddClip(new AnimationClip { length = 0.5f }, "open");
			gauge.gameObject.SetActive(true);

			gauge.AddTarget(first);
			EngineLoop.Run(30);
			Assert.Equal(301f, gauge.Max);
			UnityEngine.Object.Destroy(first.gameObject);       // the target goes: the gauge drains, then closes
			EngineLoop.Run(3);
			gauge.AddTarget(second);
			EngineLoop.Run(30);

			Assert.Equal(301f, gauge.Max);
			Assert.True(gauge.m_collectObject.activeSelf);
		}

		[Fact]
		public void StoneTheServerDropsEndsAndAFullResistanceKeepsItOff()
		{
			StartBattle();
			var player = Player(Vector3.zero);
			var mob = Mob(2, new Vector3(1f, 0f, 0f));
			_db.SkillActionTable[ActionId].condition = new SkillActionDataCondition { data = _db.ConditionTable[StoneId], probabilityOfCondition = 100 };
			EngineLoop.Run(2);
			Hit(player, mob);
			Assert.True(mob.ConditionCtrl.IsActive(ConditionAction.CORE_EVENT_DAMAGE_STONE));

			// The server's condition list no longer holds it, as update_condition_notify hands it on.
			mob.ConditionCtrl.RecvAbnormalStatusUpdate(new battle_condition_struct[0]);
			Thread.Sleep(5);   // its end is set to now, and it ends once the clock is past that
			EngineLoop.Run(2);
			Assert.False(mob.ConditionCtrl.IsActive(ConditionAction.CORE_EVENT_DAMAGE_STONE));

			// A resistance of 100 leaves no chance at all.
			_db.MobTable[MobId].conditionResistParams[BATTLE_CONDITION_KIND.STONE] = 100;
			Hit(player, mob);
			Assert.False(mob.ConditionCtrl.IsActive(ConditionAction.CORE_EVENT_DAMAGE_STONE));
		}

		[Fact]
		public void MobAIsTreeAttacksCloseTargetsApproachesFarOnesAndWandersWithoutOne()
		{
			StartBattle();
			Player(Vector3.zero);
			var chosen = new List<AIACTION>();
			uint id = 2;
			foreach (float distance in new[] { 1.5f, 6f, 30f })
			{
				var mob = Mob(id, new Vector3(distance, 0f, 0f));
				// As the server's call_game_ai hands a mob to this client.
				_chara.InstallAI(id++, "MOB_MysteriousPerson", new hatevalue_struct[0], false);
				// Its first choice (a close target's attack waits out the three-second attack interval).
				Assert.True(EngineLoop.RunUntil(() => mob.AI.m_nowAction != AIACTION.NONE && mob.AI.m_nowAction != AIACTION.WAIT, 200));
				chosen.Add(mob.AI.m_nowAction);
			}
			Assert.Equal(new[] { AIACTION.SKILLATTACK, AIACTION.KEEPRANGE, AIACTION.MOVE }, chosen);

			// A mob whose AI opens with a wait attacks the target in its reach once the wait is over.
			MOB_DATA data = _db.MobTable[MobId];
			data.skilSlot = Enumerable.Repeat(data.skilSlot[0], 3).ToList();
			data.SensingAreaFront = data.SensingAreaBack = data.SensingAreaWidth = 4f;
			var turtle = Mob(id, new Vector3(0f, 0f, 0.8f));
			_chara.InstallAI(id, "MOB_212080002", new hatevalue_struct[0], false);
			Assert.True(EngineLoop.RunUntil(() => turtle.AI.m_nowAction == AIACTION.SKILLATTACK, 300));
		}

		[Fact]
		public void AxisAlignAndAwayMovesFollowATargetForcedOnTheAction()
		{
			StartBattle();
			var mob = Mob(2, Vector3.zero);
			var other = Mob(3, new Vector3(0f, 0f, 4f));         // an ally: never the AI's own target
			_chara.InstallAI(2, "MOB_MysteriousPerson", new hatevalue_struct[0], false);
			EngineLoop.Run(1);
			Assert.Null(mob.AI.TargetObject);

			var align = new AIAlignAxis(AIAlignAxis.ALIGNAXIS.AXIS_Z);
			align.SetAIBase(mob.AI);
			align.ForceTarget(other);
			Assert.True(align.Update());                         // moves toward the forced target's z line
			Assert.Equal(Vector3.forward, mob.StateCtrl.MoveVector);

			var away = new AIAway(10f, 1f);
			away.SetAIBase(mob.AI);
			away.ForceTarget(other);
			Assert.True(away.Update());
			Assert.Equal(Vector3.back, mob.StateCtrl.MoveVector);
		}

		[Fact]
		public void FireDragonResumesTheSavedRunningNodeOfItsSavedState()
		{
			StartBattle();
			// The dragon's skills, as its master data rows.
			foreach (uint skill in new uint[] { 2002100, 2002101, 2002102, 2002103, 2002110, 2002111, 2002120, 2002121, 2002180, 2002181, 2002182, 2002190, 2002191, 2002192, 2002193 })
				_db.SkillTable[SkillTableHelper.MakeSkillDataKey(skill, 1)] = new SKILL_DATA { id = skill, level = 1, skillActions = new List<SKILL_ACTION_DATA>() };
			var mob = Mob(2, Vector3.zero);
			// Saved by an earlier run: the left side state (1), at its wait after the blazing ray (node 7).
			mob.privateFlag.setPrivateFlagForShort(1, 0, 1);
			mob.privateFlag.setPrivateFlagForShort(2, 0, 7);
			_chara.InstallAI(2, "MOB_200210000", new hatevalue_struct[0], false);
			EngineLoop.Run(1);
			Assert.Equal(AIACTION.WAIT, mob.AI.m_nowAction);    // not the teleport that opens the state
			Assert.Equal(1, mob.privateFlag.getPrivateFlagForShort(1, 0));
		}

		[Fact]
		public void MoveCommandFromTheOfflineServerMovesTheCharacter()
		{
			StartBattle();
			var player = Player(Vector3.zero);
			NetworkManager network = NetworkManager.GetInstance();
			Assert.True(network.ConnectServer());
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return network.GetSenderServer() != null; }, 5000));

			network.GetSenderServer().Sendmove_notify(new[] { new move_struct { objectid = player.ObjectID, position = new vector2_xz_direction { x = 5f, z = 2f },
				privateflag = new uint[4], conditions = new battle_condition_struct[0] } });

			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return player.CachedTransform.position == new Vector3(5f, 0f, 2f); }, 5000));
		}

		[Fact]
		public void RouteSetsLoadFromTheirResourcesInOrderAndBackwards()
		{
			// The files of mob type 1, category 20, variation 3: two routes and a set walking them.
			const string dir = "AI/Route/MOB_001_002003/ROUTE_001_002003";
			Resources.Register(dir, new TextAsset("# settings\ncount,2\nset,7,1,0\n"));
			Resources.Register(dir + "_00", new TextAsset("0,0,0\n3,0,4\n"));
			Resources.Register(dir + "_01", new TextAsset("# route 1\n10,0,0\n10,0,2\n13,0,6\n"));
			var routes = new RouteSetList();
			Assert.True(routes.LoadRouteData(1, 20, 3));

			var set = routes.GetRouteSet(7, false);
			Assert.Equal(new uint[] { 1, 0 }, set.Select(r => r.Number));
			Assert.Equal(7f, set[0].TotalExtension, 3);
			Assert.Equal(new Vector3(10f, 0f, 0f), set[0].Points[0]);
			var backwards = routes.GetRouteSet(7, true);
			Assert.Equal(new Vector3(13f, 0f, 6f), backwards[0].Points[0]);
			Assert.Equal(new Vector3(10f, 0f, 0f), set[0].Points[0]);   // the loaded route stays as it was
			Assert.Null(routes.GetRouteSet(8, false));
		}

		// A wave's events as the battle scene loads and makes them: a move point pole, whose prefab
		// only the editor loads, and the move point it stands by.
		[Fact]
		public void WaveWithAMovePointPoleStillMakesItsMovePoint()
		{
			var stage = new Game.Stage.StageManager();
			Game.Stage.StageManager.SetInstance(stage);
			stage.onLoadData = stage.LoadFieldData;
			Resources.Register("StageCheck/Wave_Event", new TextAsset("# events\nwave,0,0,0,0,0,0,1,1,1,5,0\npole,1,0,2,0,0,0,1,1,1,7,4,0,1,1,1\nmove,3,0,2,0,0,0,1,1,1,3,4,1,1,1\n"));
			Assert.True(stage.StageEventDataReload("StageEvent", "StageCheck/Wave_Event", false));

			stage.MakeFieldObjects(0);
			var made = UnityEngine.Object.FindObjectsOfType<StageEventController>().Where(e => e.m_stageEventType != STAGEEVENT_TYPE.WAVE).ToArray();
			Assert.Equal(new[] { STAGEEVENT_TYPE.MOVEPOINT }, made.Select(e => e.m_stageEventType));
			Assert.Equal(4, made[0].m_eventParam);   // the stage it leads to
			Assert.NotNull(made[0].GetComponent<BoxCollider>());
		}

		// A prefab's or scene object's parts, blank: a child for each serialized field, holding the field's component.
		internal static void Parts(Component owner, params string[] fields)
		{
			foreach (string field in fields)
			{
				Type type = owner.GetType();
				while (type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null) type = type.BaseType;
				Type held = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FieldType;
				GameObject part = UiTests.Child<Transform>(owner, field).gameObject;
				UiTests.Set(owner, field, held == typeof(GameObject) ? part : (object)part.AddComponent(held));
			}
		}

		// A quest card (the quest list's row, the standby room's quest) as its prefab holds it.
		internal static OrdersListItem QuestCard()
		{
			var card = UiTests.Prefab<OrdersListItem>("OrdersListItem");
			card.gameObject.AddComponent<UIQuestNavigationControl>();
			Parts(card, "nameLabel", "completeGauge", "roomStateScript", "collectClear", "collectNew", "collectOnceBounty", "collectUnlockDifficulty", "collectPopulation", "populationLabel",
				"collectPotential", "potentialPosNormal", "potentialLabel", "dangerous", "staminaLabel", "button", "typeSprite", "collectBattleRank", "battleRankSprite", "lowerLineup");
			Parts(card.GetComponentInChildren<QuestListRoomState>(true), "roomStateRoot");
			Parts(card.GetComponentInChildren<OrdersListItemComplete>(true), "itemRoot", "collectReward", "stoneIcon", "othersIcon");
			UiTests.Register(null, card);
			return card;
		}

		// The battle scene's objects, as the scene holds them, and the prefabs it loads, blank; among
		// them the battle menu (in the status bar) and the option menu it opens, whose bar's buttons
		// call their handlers on the menu.
		static BattleScene SceneObjects()
		{
			var effectRoot = UiTests.Prefab<EffectRootController>("EffectRoot");
			effectRoot.gameObject.tag = "EffectRoot";
			Parts(effectRoot, "NormalEffectObject", "DropItemEffectObject", "TransformEffectObject");
			UiTests.Register(null, effectRoot);
			var ui = UiTests.Prefab<BtlUIMain>("BattleMain");
			Parts(ui, "m_active3DUIParent", "m_event3DUIParent", "m_fixityUIParent");
			ui.m_recordVideoIndicatorPrefab = EngineLoop.NewPrefab("RecordVideoIndicator");
			(ui.m_damageNumberPrefab = EngineLoop.NewPrefab("DamageNumber")).AddComponent<DamageNumber>();
			(ui.m_weaknessDamagePrefab = EngineLoop.NewPrefab("WeaknessDamage")).AddComponent<UIWeaknessDamage>();
			Parts((ui.m_buffItemNumberPrefab = EngineLoop.NewPrefab("BuffItemNumber")).AddComponent<UIBuffItemNumber>(), "animationTarget", "numberLabel", "upSprite", "fullSprite", "hpSprite", "physicalAtkSprite", "physicalDefSprite", "magicalAtkSprite", "magicalDefSprite");
			Parts((ui.m_characterHpPrefab = EngineLoop.NewPrefab("CharacterHP")).AddComponent<BtlCharacterHP>(), "m_name", "spritesRoot", "GaugeRoot", "conditionIconRoot");
			(ui.m_characterconditionPrefab = EngineLoop.NewPrefab("CharacterCondition")).AddComponent<UIBtlCondition>();
			Parts((ui.m_skillChainChancePrefab = EngineLoop.NewPrefab("SkillChainChance")).AddComponent<UISkillChainChance>(), "chanceObject", "chanceAnim", "comboObject", "comboAnim", "comboCountLabel", "damageObject", "damageLabel", "damageAnim", "spritesRoot");
			(ui.m_speechBalloonPrefab = EngineLoop.NewPrefab("SpeechBalloon")).AddComponent<SpeechBalloon>();
			UiTests.Register("ResourceID/BattleMain", ui);
			Resources.Register("Chara/Common/Shadow", EngineLoop.NewPrefab("Shadow"));
			Resources.Register("Chara/Common/BlankPlayer", EngineLoop.NewPrefab("BlankPlayer"));
			Resources.Register(Game.NewResources.ResourcesManager.AllInOneModelPath(200, 1, 0), EngineLoop.NewPrefab("Mob"));
			// The standby room, its member slots and its quest card.
			var room = UiTests.Prefab<StandbyRoomUI>("StandbyRoomUI");
			Parts(room, "m_gameStartBtn", "m_characterInfoRoot", "CoinDisplay", "backButton", "ChatLog", "questInfoRoot", "m_questSelectBtn", "m_countDownParts", "m_countDownNumber",
				"leaveRoot", "leaveAnim", "tempLeaveButton", "m_StaminaLowButton", "campaignComboRestTime", "helpQuestLabel", "helpQuestButton", "helpQuestRoomSign", "sharedMonsterLimitTime");
			UiTests.Set(room, "m_characterNameListOverHead", Enumerable.Range(0, 4).Select(i => UiTests.Child<UILabel>(room, "overhead" + i)).ToArray());
			Parts(room.GetComponentInChildren<StandbyCharacterInfoRoot>(true), "characterInfoRootLineup");
			Parts(room.GetComponentInChildren<StandbyRoomChatLogRoot>(true), "ChatLogList", "chatLogWindow");
			Parts(room.GetComponentInChildren<StandbyRoomCoinDisplay>(true), "CoinLabel");
			UiTests.Set(room, "questInfoPrefab", QuestCard().gameObject);
			UiTests.Register("WindowIndex/StandbyRoomUI", room);
			var slot = UiTests.Prefab<StandbyRoomCharacterInfoUI>("StandbyRoomCharacterInfo");
			slot.gameObject.AddComponent<UILineUpItem>();
			Parts(slot, "charaName", "level", "jobIcon", "roomMaster", "stamina", "recruit", "recruitNormalSprite", "recruitHelpQuestSprite", "powerLabel", "FamePointLabel", "state", "stateSprite", "eventButton", "eventButtonLabel", "helpObject");
			Parts(slot.GetComponentInChildren<UIJobIcon>(true), "icon");
			Parts(slot.GetComponentInChildren<UIStaminaGauge>(true), "m_gaugeSprite", "staminaLabel");
			UiTests.Register("ResourceID/StandbyRoomCharacterInfo", slot);
			var loading = UiTests.Prefab<UIBattleLoading>("BattleLoading");
			Parts(loading, "anim", "tips");
			UiTests.Register("WindowIndex/BattleLoading", loading);
			var status = UiTests.Prefab<BtlMenu>("BattleStatus");
			Parts(status, "autoBattleSwitchBtn", "quickScoreButton", "exitQuestButton");
			UiTests.Register("ResourceID/BattleStatus", status);
			var menu = UiTests.Prefab<UIBattleOptionMenu>("BattleOptionMenu");
			Parts(menu, "optionTop");
			var bar = menu.GetComponentInChildren<UIBattleOptionTop>(true);
			Parts(bar, "lineup", "battleCommonParts", "questParts", "pvpParts", "standbyRoomMasterParts", "surrenderLabel", "recordVideoButton", "DropItem");
			Func<string, string, string, GameButton> button = (parent, name, handler) =>
			{
				var b = UiTests.Child<GameButton>(parent == null ? (Component)bar : bar.transform.Find(parent), name);
				(b.m_messageTarget, b.m_functionName) = (menu.gameObject, handler);
				return b;
			};
			button(null, "back", "OnBackButton");
			button(null, "sound", "OnSound");
			button("questParts", "giveUp", "OnExitBattle");
			UiTests.Set(bar, "surrenderButton", button("pvpParts", "surrender", "OnSurrender"));
			UiTests.Set(bar, "roomSettingButton", button("standbyRoomMasterParts", "roomSetting", "OnRoomSetting").gameObject);
			UiTests.Register("WindowIndex/BattleOptionMenu", menu);
			var cameraRoot = new GameObject("CameraRoot");
			cameraRoot.SetActive(false);
			var camera = UiTests.Child<Camera>(cameraRoot.transform, "Main Camera");
			camera.tag = "MainCamera";
			camera.gameObject.AddComponent<CameraEffectComponent>();
			var cameraComponent = cameraRoot.AddComponent<CameraComponent>();
			Parts(cameraComponent, "cameraStopper");
			cameraComponent.cameraStopper.gameObject.AddComponent<Rigidbody>();
			cameraRoot.SetActive(true);
			var sceneObject = new GameObject("BattleScene");
			sceneObject.SetActive(false);
			var scene = sceneObject.AddComponent<BattleScene>();
			UiTests.Set(scene, "EffectRootObjectPrefab", effectRoot.gameObject);
			sceneObject.SetActive(true);
			return scene;
		}

		// From the start: the login loads the shipped database, the room join
		// answers with the action server's address (this machine), and the action server, played with
		// part 002's own server classes, opens the quest room's standby room with the player in it,
		// lets a second player join (then inTheRoom runs), then (as the host's start) sends
		// quest_stage_initialize and answers each request, each noted in asked. Once the quest plays,
		// it hands back the action server's sender.
		SenderServer PlayQuestFromTheStart(NetworkApiTests.ApiServer api, List<string> asked, Action<SenderServer, DispatcherServer> inTheRoom)
		{
			UiTests.RegisterWaitingWindows();
			GameMainObject game = CoreTests.StartToTitle();
			Assert.False(CoreTests.Login(game, api, (2, 10, 0)));

			int port = ActionProtocolTests.FreePort();
			var server = new DispatcherServer();
			SenderServer send = null;
			server.response_auth_param += (major, minor, auth) => send.Sendauth_result((uint)enum_auth_resultcode.ENUM_AUTH_RESULTCODE_OK);
			server.request_ready += id => send.Sendstandbyroom_initialize(1, 1, new questid_struct { master_quest_code = 2 }, 0, new roomslotdetail_struct[4], new backgroundparam_struct { modelid = 1 }, 0, false, new[] { Self() });
			server.end_standbyroom_initialize += _ =>
			{
				asked.Add("standby");
				var joiner = Self();
				(joiner.objectid, joiner.slotno, joiner.personaldata.name) = (2, 1, "q");
				send.Sendjoin_newplayer(joiner);
			};
			server.request_party_param += _ => { asked.Add("party"); send.Sendresponse_party_param(1, new[] { Self() }); };
			server.request_npc_param += stage => { asked.Add("npc"); send.Sendresponse_npc_param(stage, new[] { Npc(100, 1) }); };
			server.request_object_param += stage => { asked.Add("object"); send.Sendresponse_object_param(stage, new objectinformation[0]); };
			server.end_initialize += _ => { asked.Add("end"); send.Sendstandbyroom_game_start(0, 0, "", 0, 0); };
			server.request_quest_retire += _ => asked.Add("retire");
			_listener = new Griffon.Lorlavik.Listener(new IPEndPoint(IPAddress.Loopback, port), con =>
			{
				con.StartReceive(e => { }, server.Call);
				send = new SenderServer(con);
				send.Sendrequest_auth_param(210, 1, 0);
			});
			api.Answers["/v1/rooms/join"] = (200, "{\"roomInfo\":{\"id\":3,\"roomType\":" + (int)ROOM_TYPE.QUEST + ",\"masterQuestCode\":2,\"host\":\"localhost\",\"port\":" + port + ",\"token\":\"room-3\"}}");
			// The quest list the player picks the quest from sets up the quests first.
			api.Answers["/v1/quests/infos"] = (200, "{\"questInfos\":[]}");
			IEnumerator setup = Griffon.Models.QuestRoomModel.SetupQuestParam();
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return !setup.MoveNext(); }, 3000));
			Griffon.Models.QuestRoomModel.RequestJoinRoom(1, null);
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return EngineLoop.LoadedLevels.Contains("BattleScene"); }, 3000));

			var scene = SceneObjects();
			Func<BattleScene, string> State = b => typeof(BattleScene).GetProperty("InternalState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(b).ToString();
			// The standby room names the room's own member and the one who joined over their heads.
			Func<string[]> names = () => UnityEngine.Object.FindObjectOfType<StandbyRoomUI>()?.GetComponentsInChildren<UILabel>(true).Where(l => l.name.StartsWith("overhead")).Select(l => l.text).ToArray();
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send?.Connection.SendQueueFunction(); return names()?[1] == "q"; }, 3000));
			Assert.Equal(new[] { "p", "q", "", "" }, names());
			inTheRoom?.Invoke(send, server);
			// The stage has one rect effect, at an event location not yet active.
			Resources.Register("Effect/EF_07001", EngineLoop.NewPrefab("EF_07001"));
			send.Sendquest_stage_initialize(1, 0, new questid_struct { master_quest_code = 2 }, 1, new[] { new eventlocation { eventlocid = 1, onstageid = 1, type = "RECT_EFFECT", triggereventid = 7001 } },
				new[] { new stage_information { stage_noid = 1, background = new backgroundparam_struct { modelid = 1 }, chainstageid = new uint[0] } }, new uint[0]);
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send?.Connection.SendQueueFunction(); return State(scene) == "QuestPlaying"; }, 3000));
			Assert.Equal(new[] { "standby", "party", "npc", "object", "end" }, asked);
			return send;
		}

		// The quest battle plays on the shipped mob; the option menu, opened in the room and in the
		// quest, acts.
		[Fact]
		public void QuestBattleFromTheStartAsksTheConnectedActionServerForItsPartyAndPlaysAndItsOptionMenuSetsTheRoomAndGivesUp()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			var asked = new List<string>();
			WindowBase menu = null;
			SenderServer send = PlayQuestFromTheStart(api, asked, (_, _) =>
			{
				// The room master's option menu, from the standby room's menu button: its room setting
				// opens on the room's quest, and its back closes the menu.
				var setting = UiTests.Prefab<UIQuestRoomSetting>("QuestRoomSetting");
				Parts(setting, "mainView", "filterObject", "disableObject", "titleLabel", "aloneButtonTitleLabel", "withHelpButton", "withHelpLabel");
				UiTests.Register("WindowIndex/QuestRoomSetting", setting);
				UnityEngine.Object.FindObjectOfType<StandbyRoomUI>().SendMessage("MenuBtn_Click");
				menu = UiTests.OpenedWindow(Window.WindowIndex.BattleOptionMenu);
				UiTests.Click(menu, "roomSetting");
				Assert.Equal(2, ((UIQuestRoomSetting)UiTests.OpenedWindow(Window.WindowIndex.QuestRoomSetting)).QuestID.code);
				WindowManager.GetWindow(Window.WindowIndex.QuestRoomSetting).SendMessage("OnCancle");
				// Its sound opens the home menu's sound window in place of the bar, whose back returns to the bar.
				var sound = UiTests.Prefab<UIOptionSound>("OptionSound");
				Parts(sound, "muteSwitchButton", "muteSwitchLabel", "seVolumeSlider", "seVolumeLabel", "bgmVolumeSlider", "bgmVolumeLabel", "voiceVolumeSlider", "voiceVolumeLabel");
				UiTests.Register("ResourceID/OptionSound", sound);
				UiTests.Click(menu, "sound");
				Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return menu.GetComponentInChildren<UIOptionSound>() != null; }, 3000));
				Assert.False(menu.GetComponentInChildren<UIBattleOptionTop>(true).IsOpen());
				menu.GetComponentInChildren<UIOptionSound>().SendMessage("OnBack");
				Assert.False(menu.GetComponentInChildren<UIOptionSound>(true).IsOpen());
				UiTests.Click(menu, "back");
				Assert.False(menu.IsOpen());
			});
			// The stage's rect effect is made hidden, as its location is inactive, and shows once the
			// action server switches the location on.
			GameObject effect = null;
			Assert.True(EngineLoop.RunUntil(() => (effect = EngineLoop.AllGameObjects.FirstOrDefault(g => g.name == "EF_07001(Clone)")) != null, 100));
			Assert.False(effect.activeSelf);
			send.Sendeventrect_status_change(new[] { new eventlocation { eventlocid = 1, onstageid = 1, type = "RECT_EFFECT", triggereventid = 7001, active = true } });
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send.Connection.SendQueueFunction(); return effect.activeSelf; }, 3000));
			// The shipped mob 1, made from the npc the server sent, with its model's and the common actions.
			var mob = Assert.IsType<MobBattleData>(CharaManager.GetInstance().GetCharacterData(100));
			Assert.True(mob.ActionCtrl.ExistAction((uint)ACTION_ID.AT01) && mob.ActionCtrl.ExistAction((uint)ACTION_ID.MOVE));
			// A potion's max stamina reaches the mob; one for a character no longer here (one already
			// removed) is passed over.
			int maxHp = mob.MaxHp;
			send.Sendadd_potion_condition(1, 99, 0, (uint)BATTLE_CONDITION.MAXSTAMINA, 10, new battle_condition_struct[0]);
			send.Sendadd_potion_condition(1, 100, 0, (uint)BATTLE_CONDITION.MAXSTAMINA, 10, new battle_condition_struct[0]);
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send.Connection.SendQueueFunction(); return mob.MaxHp == maxHp + 10; }, 3000));
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
			// The battle menu's option menu gives the quest up: it closes and the retire goes to the action server.
			UnityEngine.Object.FindObjectOfType<BtlMenu>().SendMessage("OnMenuClick");
			UiTests.Click(menu = UiTests.OpenedWindow(Window.WindowIndex.BattleOptionMenu), "giveUp");
			Assert.False(menu.IsOpen());
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return asked.Contains("retire"); }, 3000));
		}

		// The host hands the room to the member its dialog names, though he leaves and another takes
		// his slot before OK.
		[Fact]
		public void StandbyRoomHostChangeGoesToTheMemberTheDialogNamed()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			uint? newHost = null;
			PlayQuestFromTheStart(api, new List<string>(), (send, server) =>
			{
				server.standbyroom_request_hostchange += id => newHost = id;
				UiTests.RegisterCommonDialog();
				MonoInstance<BtlUIMain>.GetInstance().TransferMasterMode(true);
				var slot = UnityEngine.Object.FindObjectsOfType<StandbyRoomCharacterInfoUI>().Single(s => s.ObjectID == 2);
				slot.SendMessage("OnClickEvent", slot.gameObject);
				var dialog = UiTests.OpenedWindow(Window.WindowIndex.CommonDialog);
				send.Sendexit_player(2);
				var joiner = Self();
				(joiner.objectid, joiner.slotno, joiner.personaldata.name) = (3, 1, "r");
				send.Sendjoin_newplayer(joiner);
				Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send.Connection.SendQueueFunction(); return slot.ObjectID == 3; }, 3000));
				UiTests.Click(dialog, "OK");
				Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return newHost != null; }, 3000));
			});
			Assert.Equal(2u, newHost);
		}

		// From the start, as a row of the PvP room list joins its room: this machine's action server
		// starts the round and allows a surrender, which the battle menu's option menu proposes.
		[Fact]
		public void PvPBattleFromTheStartProposesTheSurrenderToTheActionServerFromItsOptionMenu()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			GameMainObject game = CoreTests.StartToTitle();
			Assert.False(CoreTests.Login(game, api, (2, 10, 0)));

			int port = ActionProtocolTests.FreePort();
			var server = new DispatcherServer();
			SenderServer send = null;
			bool proposed = false;
			server.response_auth_param += (major, minor, auth) => send.Sendauth_result((uint)enum_auth_resultcode.ENUM_AUTH_RESULTCODE_OK);
			server.request_ready += id => send.Sendpvp_stage_initialize(1, 1, 1, 0, new teaminformation { teamid = 1, teamname = "", teamguildname = "" }, new teaminformation { teamid = 2, teamname = "", teamguildname = "" }, new eventlocation[0],
				new[] { new stage_information { stage_noid = 1, background = new backgroundparam_struct { modelid = 1 }, chainstageid = new uint[0] } }, new uint[0]);
			server.request_party_param += _ => send.Sendresponse_party_param(1, new[] { Self() });
			server.request_npc_param += stage => send.Sendresponse_npc_param(stage, new npcinformation[0]);
			server.request_object_param += stage => send.Sendresponse_object_param(stage, new objectinformation[0]);
			server.end_initialize += _ => { send.Sendstandbyroom_round_start(0, 0); send.Sendupdate_surrender_button(1); };
			server.suggestion_surrender += _ => proposed = true;
			using var listener = new Griffon.Lorlavik.Listener(new IPEndPoint(IPAddress.Loopback, port), con =>
			{
				con.StartReceive(e => { }, server.Call);
				send = new SenderServer(con);
				send.Sendrequest_auth_param(210, 1, 0);
			});
			api.Answers["/v1/pvp/join"] = (200, "{\"roomInfo\":{\"id\":3,\"roomType\":" + (int)ROOM_TYPE.P_V_P + ",\"host\":\"localhost\",\"port\":" + port + ",\"token\":\"room-3\"}}");
			PvpRoomModel.RequestJoinRoom(3, room => GameMainObject.GoToBattle());
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return EngineLoop.LoadedLevels.Contains("BattleScene"); }, 3000));
			SceneObjects();
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send?.Connection.SendQueueFunction(); return SurrenderModel.Get().IsEnableSuggestion; }, 3000));

			UnityEngine.Object.FindObjectOfType<BtlMenu>().SendMessage("OnMenuClick");
			UiTests.Click(UiTests.OpenedWindow(Window.WindowIndex.BattleOptionMenu), "surrender");
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return proposed; }, 3000));
		}

		// The quest result's prefabs, blank: the result's object, its 3D filter and exit countdown,
		// and the result window with its evaluation and its three bounties, the first with the
		// experience gauge.
		static void ResultPrefabs()
		{
			UiTests.Register("ResourceID/BattleQuestResult", UiTests.Prefab<QuestResultController>("BattleQuestResult"));
			foreach (WindowBase window in new WindowBase[] { UiTests.Prefab<UIBtlResult3DFilter>("QuestResult3DFilter"), UiTests.Prefab<UIBtlResultExitCountDown>("ResultExitCountDown") })
				UiTests.Register("WindowIndex/" + window.name, window);
			var result = UiTests.Prefab<UIBtlQuestResult>("QuestResult");
			Parts(result, "Evaluation");
			Parts(result.GetComponentInChildren<UIBtlQuestResultEvaluation>(true), "LineupRoot", "RankSprite", "RankAnim");
			Parts(result.GetComponentInChildren<UIBtlQuestRank>(true), "rankSprite");
			var bounties = Enumerable.Range(0, 3).Select(i => UiTests.Child<UIBtlQuestResultBountyItem>(result, "bounty" + i)).ToArray();
			foreach (var bounty in bounties) Parts(bounty, "Bounty", "Drop", "Rank", "Sum", "Penalty", "PenaltyRoot");
			Parts(bounties[0], "ExpUI");
			Parts(bounties[0].GetComponentInChildren<UIBtlQuestResultBountyItemExp>(true), "Gauge", "ExpBalance");
			Parts(bounties[0].GetComponentInChildren<LevelUpGauge>(true), "GaugeSprite");
			UiTests.Set(result, "BountyItems", bounties);
			UiTests.Register("WindowIndex/QuestResult", result);
		}

		// A quest's result as the action server sends it: no evaluation, bounty or campaign, nothing won.
		static questresultbase_struct Result()
		{
			var items = new result_items_struct { drop_stacked_item = new result_stacked_item_struct[0], bounty_stacked_item = new result_stacked_item_struct[0], drop_equip_item = new equip_item_struct[0], bounty_equip_item = new equip_item_struct[0] };
			return new questresultbase_struct { evaluations = new quest_evaluation_struct[0], bounty = new bounty_data_struct[3], conditions = new battle_condition_struct[0],
				progress = new quest_progress_struct { old_stars = new uint[0], new_stars = new uint[0] }, resultitem = items, campaign = new result_campaign_point { leveldata = new campaign_bounty_struct[0] } };
		}

		// From the start, the action server ends the quest with a result carrying campaign points and
		// help-quest points: after the bounties, the result shows the campaign's point window (a guild
		// quest's own, or the event one), then, once that is closed, the help quest's. The result's
		// prefabs stand blank.
		[Theory]
		[InlineData(CAMPAIGN_TYPE.GUILD_QUEST, Window.WindowIndex.QuestResultGuildQuestPoint)]
		[InlineData(CAMPAIGN_TYPE.EVENT_QUEST, Window.WindowIndex.QuestResultEvent)]
		public void QuestResultFromTheStartShowsItsCampaignThenItsHelpQuestPointsAfterTheBounties(CAMPAIGN_TYPE campaign, Window.WindowIndex campaignWindow)
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			ResultPrefabs();
			var guild = UiTests.Prefab<UIBtlQuestResultGuildQuestPoint>("QuestResultGuildQuestPoint");
			Parts(guild, "collectRate", "rateLabel");
			var eventPoints = UiTests.Prefab<UIBtlQuestResultEvent>("QuestResultEvent");
			Parts(eventPoints, "ticketLabel");
			foreach (UIBtlQuestResultCampaignBase window in new UIBtlQuestResultCampaignBase[] { guild, eventPoints })
			{
				Parts(window, "basePointLabel", "bonusPointLabel", "totalPointLabel", "pointRendition");
				Parts(window.GetComponentInChildren<UICampaignBountyPointRendition>(true), "levelupGauge", "expLabel");
				Parts(window.GetComponentInChildren<LevelUpGauge>(true), "GaugeSprite");
				UiTests.Register("WindowIndex/" + window.name, window);
			}
			var help = UiTests.Prefab<UIBtlQuestResultHelpEvent>("QuestResultHelpEvent");
			Parts(help, "basePointLabel", "totalPointLabel");
			UiTests.Register("WindowIndex/QuestResultHelpEvent", help);
			SenderServer send = PlayQuestFromTheStart(api, new List<string>(), null);

			questresultbase_struct result = Result();
			result.campaign = new result_campaign_point { campaign_type = (uint)campaign, basepoint = 100, getpoint = 30, leveldata = new campaign_bounty_struct[0] };
			result.helpquest = new result_help_quest_struct { ishelpquest = true, havepoint = 5, addpoint = 2 };
			send.Sendquest_result_success((uint)ranktype.rank_A, result, 0, new inspiration_skill_struct { inspirationskill = new passiveskill_struct() });
			send.Connection.SendQueueFunction();

			WindowBase points = UiTests.OpenedWindow(campaignWindow);
			var shownBounties = WindowManager.GetWindow(Window.WindowIndex.QuestResult).GetComponentsInChildren<UIBtlQuestResultBountyItem>();
			Assert.Equal(new[] { true, true, true }, shownBounties.Select(bounty => bounty.IsOpen() && bounty.IsRenditionDone));
			Assert.Null(WindowManager.GetWindow(Window.WindowIndex.QuestResultHelpEvent));
			Assert.Equal("130 pt", points.transform.Find("totalPointLabel").GetComponent<UILabel>().text);
			points.SendMessage("OnClickClose");
			Assert.Equal("7 pt", UiTests.OpenedWindow(Window.WindowIndex.QuestResultHelpEvent).transform.Find("totalPointLabel").GetComponent<UILabel>().text);
			Assert.Null(WindowManager.GetWindow(campaignWindow));
			// The result's time limit runs out: the point window goes with the result.
			((UIBtlQuestResult)WindowManager.GetWindow(Window.WindowIndex.QuestResult)).RequestForceClose();
			Assert.Null(WindowManager.GetWindow(Window.WindowIndex.QuestResultHelpEvent));
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
		}

		// From the start, the warrior holds 345 exp, at level 3 on the shipped table (level 3 from 300
		// with 300 to go, level 4 from 600 with 400 to go), and the quest's result grants 345: the
		// gauge fills level 3, the level-up window shows 3 -> 4 once (a second level-up would set it
		// up again), and once it is closed the result plays to its end. The level-up window's prefab
		// stands blank.
		[Fact]
		public void QuestResultFromTheStartShowsOneLevelUpWhenTheExpFillsALevel()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			ResultPrefabs();
			var levelup = UiTests.Prefab<UIBtlQuestResultLevelup>("QuestResultLevelup");
			Parts(levelup, "Level", "SkillPoint", "HP", "Power", "MPower", "Def", "MDef", "Dex", "Agi", "CloseButton");
			foreach (var item in levelup.GetComponentsInChildren<UIBtlQuestResultLevelupItem>(true)) Parts(item, "Before", "After");
			foreach (var number in levelup.GetComponentsInChildren<UICountAnimationNumber>(true)) number.gameObject.AddComponent<UILabel>();
			var close = levelup.GetComponentInChildren<GameButton>(true);
			(close.m_messageTarget, close.m_functionName) = (levelup.gameObject, "OnClose");
			UiTests.Register("WindowIndex/QuestResultLevelup", levelup);
			SenderServer send = PlayQuestFromTheStart(api, new List<string>(), null);

			questresultbase_struct result = Result();
			result.total_exp = result.bounty[0].totalvalue = 345;
			send.Sendquest_result_success((uint)ranktype.rank_A, result, 0, new inspiration_skill_struct { inspirationskill = new passiveskill_struct() });
			send.Connection.SendQueueFunction();

			WindowBase shown = UiTests.OpenedWindow(Window.WindowIndex.QuestResultLevelup);
			UiTests.Click(shown, "CloseButton");
			var bounties = WindowManager.GetWindow(Window.WindowIndex.QuestResult).GetComponentsInChildren<UIBtlQuestResultBountyItem>(true);
			Assert.True(EngineLoop.RunUntil(() => bounties.Count(bounty => bounty.IsOpen() && bounty.IsRenditionDone) == 3, 3000));
			Assert.Equal(new[] { "3", "4" }, new[] { "Level/Before", "Level/After" }.Select(number => shown.transform.Find(number).GetComponent<UILabel>().text));
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
		}

		// From the start, as the home button goes to the lobby: the lobby channel the API server picks
		// is this machine's action server, which sends the room with the shipped lobby background
		// (map 2) and the player. Once the room is initialized, it hands back the action server's
		// sender and the lobby scene's object. The action server's dispatcher may be given, to hear
		// what the client sends. A notification or support status answer the caller set stays.
		(SenderServer, GameObject) EnterLobbyFromTheStart(NetworkApiTests.ApiServer api, DispatcherServer server = null)
		{
			UiTests.RegisterWaitingWindows();
			GameMainObject game = CoreTests.StartToTitle();
			Assert.False(CoreTests.Login(game, api, (2, 10, 0)));

			int port = ActionProtocolTests.FreePort();
			server = server ?? new DispatcherServer();
			SenderServer send = null;
			bool initialized = false;
			server.response_auth_param += (major, minor, auth) => send.Sendauth_result((uint)enum_auth_resultcode.ENUM_AUTH_RESULTCODE_OK);
			server.request_ready += id => send.Sendchat_standbyroom_initialize(1, 5, new backgroundparam_struct { modelid = 2 }, new[] { Member(5, "p") }, new guilditem_trophy_struct[0]);
			server.end_standbyroom_initialize += _ => initialized = true;
			// It answers the client's pings, which drop the connection after 20 seconds of silence.
			server.ping_up += time => send.Sendpong_down(time, time);
			_listener = new Griffon.Lorlavik.Listener(new IPEndPoint(IPAddress.Loopback, port), con =>
			{
				con.StartReceive(e => { }, server.Call);
				send = new SenderServer(con);
				send.Sendrequest_auth_param(210, 1, 0);
			});
			api.Answers["/v1/chat/join_to_lobby_channel"] = (200, "{\"channelInfo\":{\"kind\":1,\"number\":1,\"host\":\"localhost\",\"port\":" + port + "}}");
			api.Answers.TryAdd("/v1/feeds/notification_infos", (200, "{\"notificationInfos\":[]}"));
			// What the lobby asks on its way to the chat room window: an unanswered one opens the
			// restart dialog, when its prefab is there.
			api.Answers["/v1/sharedmonster/campaign_time/"] = (200, "{}");
			api.Answers["/v1/billing/get_available_billings_for_android"] = (200, "{\"productIds\":[]}");
			api.Answers["/v1/common/get_schedules"] = (200, "{\"schedules\":[]}");
			api.Answers.TryAdd("/v1/npcrental/rented_status", (200, "{\"rentalCount\":0,\"rarePoint\":0}"));
			api.Answers["/v1/loginannouncements/infos"] = (200, "{\"loginAnnouncements\":[],\"itemLoginAnnouncements\":[]}");
			api.Answers["/v1/quests/infos"] = (200, "{\"questInfos\":[]}");
			GameMainObject.GoToChatLobby();
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return EngineLoop.LoadedLevels.Contains("ChatRoomScene"); }, 3000));

			// The lobby scene's objects, as the scene holds them, blank (the model manager the members'
			// characters register with among them).
			var effectRoot = UiTests.Prefab<EffectRootController>("EffectRoot");
			effectRoot.gameObject.tag = "EffectRoot";
			Parts(effectRoot, "NormalEffectObject", "DropItemEffectObject", "TransformEffectObject");
			UiTests.Register(null, effectRoot);
			var cameraRoot = new GameObject("CameraRoot");
			cameraRoot.SetActive(false);
			var camera = UiTests.Child<Camera>(cameraRoot.transform, "Main Camera");
			camera.tag = "MainCamera";
			camera.gameObject.AddComponent<CameraEffectComponent>();
			var cameraComponent = cameraRoot.AddComponent<CameraComponent>();
			Parts(cameraComponent, "cameraStopper");
			cameraComponent.cameraStopper.gameObject.AddComponent<Rigidbody>();
			cameraRoot.SetActive(true);
			Resources.Register("Chara/Common/Shadow", EngineLoop.NewPrefab("Shadow"));
			var sceneObject = new GameObject("ChatRoomScene");
			sceneObject.SetActive(false);
			sceneObject.AddComponent<ChatRoomModelDataManager>();
			UiTests.Set(sceneObject.AddComponent<ChatRoomScene>(), "EffectRootObjectPrefab", effectRoot.gameObject);
			sceneObject.SetActive(true);
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send?.Connection.SendQueueFunction(); return initialized; }, 3000));
			return (send, sceneObject);
		}

		// A character in the lobby as the action server sends it: a level 10 warrior.
		static chatroomcharacterinformation Member(uint objectId, string name)
		{
			var member = new chatroomcharacterinformation { objectid = objectId, guildname = "", personaldata = { name = name }, equip_item = Self().equip_item, baseinfo = Self().baseinfo };
			member.avatar.avatar = Self().avatar.avatar;
			return member;
		}

		// The player stands in the lobby's own action.
		[Fact]
		public void LobbyFromTheStartLoadsItsBackgroundAndThePlayerStandsInTheChatIdle()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			var (_, sceneObject) = EnterLobbyFromTheStart(api);

			Assert.NotNull(GameObject.Find("FieldRootData"));
			var player = CharaManager.GetInstance().GetCharacterData(5);
			Assert.IsType<PlayerChatRoomBattleData>(player);
			// Once the room's initialization has ended, the player takes up its idle.
			Assert.True(EngineLoop.RunUntil(() => player.ActionCtrl.IsNowPlayingAction(ACTION_ID.CHAT_IDLE), 100));
			// Leaving the lobby takes its scene object away while the game still runs.
			UnityEngine.Object.Destroy(sceneObject);
			EngineLoop.Step();
			Assert.Null(MonoInstance<ChatRoomScene>.GetInstance());
		}

		// The lobby's chat room window and its log as their prefabs hold them, blank: each tab's alert
		// hidden until lit and its button ("shoutTab", ...) calling its handler on the log, and a
		// button of each handler's name calling it on the window. From the start (the action server's
		// dispatcher given or not), once the window is open, it hands back the action server's sender,
		// the lobby scene's object and the log.
		(SenderServer, GameObject, UIChatRoomChatLogRoot) ChatRoomFromTheStart(NetworkApiTests.ApiServer api, DispatcherServer server, params string[] handlers)
		{
			var window = UiTests.Prefab<ChatRoomWindow>("ChatRoom");
			Parts(window, "ChatLog", "backButton", "shopButton", "playerNameRoot", "balloonRoot", "guildNotifyCountFrame", "guildBoardUpdateCountFrame", "friendRequestCountFrame");
			foreach (string handler in handlers)
			{
				var button = UiTests.Child<GameButton>(window, handler);
				(button.m_messageTarget, button.m_functionName) = (window.gameObject, handler);
			}
			var log = window.GetComponentInChildren<UIChatRoomChatLogRoot>(true);
			Parts(log, "ChatLogList");
			UiTests.Set(log, "alertObjects", new[] { "All", "Room", "Shout", "Direct" }.Select(tab =>
			{
				var button = UiTests.Child<GameButton>(log, tab.ToLower() + "Tab");
				(button.m_messageTarget, button.m_functionName) = (log.gameObject, "OnTab" + tab);
				GameObject alert = UiTests.Child<Transform>(log, tab.ToLower() + "Alert").gameObject;
				alert.SetActive(false);
				return alert;
			}).ToArray());
			var row = UiTests.Prefab<StandbyChatLogListItem>("ChatLogRow");
			Parts(row, "NickName", "Message1");
			UiTests.Register(null, row);
			UiTests.Set(log.GetComponentInChildren<InfiniteList>(true), "itemPrefab", row.gameObject);
			var balloon = UiTests.Prefab<SpeechBalloon>("SpeechBalloon");
			Parts(balloon, "m_speechFrame");
			UiTests.Register(null, balloon);
			UiTests.Set(window, "balloonPrefab", balloon.gameObject);
			var name = UiTests.Prefab<ChatRoomCharacterName>("ChatRoomCharacterName");
			Parts(name, "RootObj", "playerName", "guildName", "AllianceIcon");
			UiTests.Register(null, name);
			UiTests.Set(window, "playerNamePrefab", name.gameObject);
			UiTests.Register("WindowIndex/ChatRoom", window);
			var (send, sceneObject) = EnterLobbyFromTheStart(api, server);
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send.Connection.SendQueueFunction(); return WindowManager.GetWindow(Window.WindowIndex.ChatRoom)?.IsOpen() == true; }, 3000));
			return (send, sceneObject, UnityEngine.Object.FindObjectOfType<UIChatRoomChatLogRoot>());
		}

		// From the start, the lobby opens its chat room window even when the server answers its
		// notification and friend support status requests with a retry error (no dialog).
		[Fact]
		public void LobbyOpensItsChatRoomWindowWhenTheNotificationAndSupportRequestsFail()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			string retry = "{\"rpcError\":{\"errorType\":\"RETENTION\",\"message\":\"busy\",\"targetScene\":null}}";
			api.Answers["/v1/feeds/notification_infos"] = (200, retry);
			api.Answers["/v1/npcrental/rented_status"] = (200, retry);
			var (_, sceneObject, _) = ChatRoomFromTheStart(api, null);
			UnityEngine.Object.Destroy(sceneObject);
			EngineLoop.Step();
		}

		// The log's lines shown.
		static string[] Shown(UIChatRoomChatLogRoot log) => log.GetComponentsInChildren<StandbyChatLogListItem>().Select(r => r.transform.Find("Message1").GetComponent<UILabel>().text).ToArray();

		// From the start, in the lobby's chat room window: a member's talk and a shout come in while
		// the log shows all; the shout lights the Shout tab's alert, and a tap on that tab shows only
		// the shout and clears the alert.
		[Fact]
		public void LobbyChatLogsShoutTabShowsOnlyTheShoutsAndClearsItsAlert()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			var (send, sceneObject, log) = ChatRoomFromTheStart(api, null);

			send.Sendpop_message((uint)enum_message_type.MSG_CHAT, 5, "hello");
			send.Sendpop_shout(new[] { new shout_message_struct { target = 9, name = "s", message = "help!" } });
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send.Connection.SendQueueFunction(); return Shown(log).Length == 2; }, 3000));
			GameObject shoutAlert = log.transform.Find("shoutAlert").gameObject;
			Assert.True(shoutAlert.activeSelf);
			log.transform.Find("shoutTab").SendMessage("OnClick");

			Assert.Equal(new[] { "[ffc000]help!" }, Shown(log));
			Assert.False(shoutAlert.activeSelf);
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
			// Leaving the lobby takes its scene object away while the game still runs.
			UnityEngine.Object.Destroy(sceneObject);
			EngineLoop.Step();
		}

		// From the start, in the lobby's chat room window on the Room tab: a member's whisper is not
		// listed and lights the Direct tab's alert; the member's talk is listed.
		[Fact]
		public void LobbyChatLogsRoomTabLeavesTheWhispersToTheDirectTab()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			var (send, sceneObject, log) = ChatRoomFromTheStart(api, null);
			log.transform.Find("roomTab").SendMessage("OnClick");

			send.Sendchat_joinplayer(Member(6, "q"));
			send.Sendpop_message((uint)enum_message_type.wisper, 6, "psst");
			send.Sendpop_message((uint)enum_message_type.MSG_CHAT, 6, "hello");
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send.Connection.SendQueueFunction(); return ChatLogModel.GetStandbyRoomChat().ChatRoomMessageList.Count == 2; }, 3000));
			Assert.Equal(new[] { "[ffffff]hello" }, Shown(log));
			Assert.True(log.transform.Find("directAlert").gameObject.activeSelf);
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
			UnityEngine.Object.Destroy(sceneObject);
			EngineLoop.Step();
		}

		// From the start, in the lobby's chat room window: a member who joins gets a name label over
		// their character, and one who leaves and comes back gets it again.
		[Fact]
		public void LobbyMemberWhoLeavesAndComesBackGetsTheNameLabelAgain()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			var (send, sceneObject, _) = ChatRoomFromTheStart(api, null);
			Transform root = WindowManager.GetWindow(Window.WindowIndex.ChatRoom).transform.Find("playerNameRoot");
			Action<int> labels = count => Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send.Connection.SendQueueFunction();
				return root.GetComponentsInChildren<ChatRoomCharacterName>().Count(n => n.info.ObjectID == 6) == count; }, 3000));

			send.Sendchat_joinplayer(Member(6, "q"));
			labels(1);
			send.Sendexit_player(6);
			labels(0);
			send.Sendchat_joinplayer(Member(6, "q"));
			labels(1);
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
			UnityEngine.Object.Destroy(sceneObject);
			EngineLoop.Step();
		}

		// From the start, in the lobby's chat room window: the chat button opens the preset list, and
		// a line picked there reaches the action server as the room's talk (a blank one sends
		// nothing); after the member list's whisper on a member, a line picked reaches it as a
		// whisper to that member. The lists' and their rows' prefabs stand blank.
		[Fact]
		public void LobbyChatButtonSendsAPickedPresetLineToTheRoomOrWhispersItToTheMemberPicked()
		{
			using var api = new NetworkApiTests.ApiServer(3000);
			var presets = UiTests.Prefab<UIBattlePresetChatList>("BattlePresetChatList");
			Parts(presets, "lineUp", "dragPanel", "directRoomChatButton", "directRoomChatInput", "directShoutChatButton", "directShoutChatInput", "customButtonLabel");
			// It opens playing its clip.
			(presets.m_animTarget, presets.m_openAnimClipName) = (presets.gameObject.AddComponent<Animation>(), "open");
			var preset = UiTests.Prefab<UIBattlePresetChatListItem>("PresetChatListItem");
			Parts(preset, "lineUpItem", "buttonLabel", "selectButton");
			var select = preset.GetComponentInChildren<GameButton>(true);
			(select.m_messageTarget, select.m_functionName) = (preset.gameObject, "OnSelectItem");
			UiTests.Register(null, preset);
			UiTests.Set(presets, "listPrefab", preset.gameObject);
			UiTests.Register("ResourceID/BattlePresetChatList", presets);
			var members = UiTests.Prefab<UIChatRoomMemberList>("ChatRoomMemberList");
			Parts(members, "lineUp", "dragPanel", "filterLabel");
			UiTests.Register("WindowIndex/ChatRoomMemberList", members);
			var member = UiTests.Prefab<UIChatRoomMemberListItem>("ChatRoomMemberListItem");
			Parts(member, "lineUpItem", "nameLabel", "powerLabel", "jobIcon", "allianceIcon");
			Parts(member.GetComponentInChildren<UIJobIcon>(true), "icon");
			var whisper = UiTests.Child<GameButton>(member, "whisper");
			(whisper.m_messageTarget, whisper.m_functionName) = (member.gameObject, "OnBtnWhisper");
			UiTests.Register("ResourceID/ChatRoomMemberListItem", member);
			var server = new DispatcherServer();
			var said = new System.Collections.Concurrent.ConcurrentQueue<string>();
			server.push_message += (type, target, line) => said.Enqueue(type + " " + target + " " + line);
			var (send, sceneObject, log) = ChatRoomFromTheStart(api, server, "Btn_Chat", "Btn_MemberList");
			WindowBase window = WindowManager.GetWindow(Window.WindowIndex.ChatRoom);
			Action<Func<bool>> until = done => Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); send.Connection.SendQueueFunction(); return done(); }, 3000));
			// A tap on the chat button, then on the preset list's first line: the line picked.
			Func<string> pick = () =>
			{
				UiTests.Click(window, "Btn_Chat");
				until(() => window.GetComponentsInChildren<UIBattlePresetChatListItem>().Any());
				var line = window.GetComponentsInChildren<UIBattlePresetChatListItem>()[0];
				line.transform.Find("selectButton").SendMessage("OnClick");
				return line.ButtonText;
			};

			// Custom preset 1 cleared as the preset editor saves it: its pick sends nothing, so the
			// next line picked is the first the server hears.
			var custom = Config.GetGameConfig().PresetList;
			string kept = custom[0];
			custom[0] = "";
			Assert.Equal("", pick());
			custom[0] = kept;
			string picked = pick();
			until(() => said.Count > 0);
			Assert.Equal(new[] { "0 0 " + picked }, said);
			send.Sendchat_joinplayer(Member(6, "q"));
			until(() => ChatRoomMemberListModel.Get().GetMember(6) != null);
			UiTests.Click(window, "Btn_MemberList");
			Func<UIChatRoomMemberListItem> row = () => UnityEngine.Object.FindObjectsOfType<UIChatRoomMemberListItem>().FirstOrDefault(r => r.ObjectID == 6);
			until(() => row() != null);
			row().transform.Find("whisper").SendMessage("OnClick");
			picked = pick();
			until(() => said.Last() == "2 6 " + picked);
			Assert.DoesNotContain(Debug.Lines, line => line.StartsWith("Exception"));
			UnityEngine.Object.Destroy(sceneObject);
			EngineLoop.Step();
		}
	}
}
