using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Solleren.Griffon.Network;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	/// <summary>Part 003's core: the game's WebAPI over the 004 client, run by a behaviour's coroutines against the loopback API server.</summary>
	public class CoreTests : EngineTest, IDisposable
	{
		sealed class Runner : MonoBehaviour { }

		readonly NetworkApiTests.ApiServer _server = new NetworkApiTests.ApiServer();

		public new void Dispose() { _server.Dispose(); base.Dispose(); }

		// As NetworkManager sets it up: made with the owner's StartCoroutine, handlers attached, dummy logic on.
		WebAPI MakeWebAPI(List<RpcException> reported, List<string> log)
		{
			var web = new WebAPI(new GameObject("main").AddComponent<Runner>().StartCoroutine, _server.Url, null);
			web.RpcExceptionHandler += errors => reported.AddRange(errors);
			web.LoggerHandler += log.Add;
			web.EnableDummyLogic();
			return web;
		}

		static void RunUntilDone(Solleren.IteratorTasks.Task task)
		{
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return task.IsDone; }, 5000));
		}

		[Fact]
		public void StartedTaskReachesTheServerWithTheSessionTokenThroughTheDummyLogic()
		{
			_server.Answers["/v1/common/banners"] = (200, "{\"bannerInfos\":[]}");
			var reported = new List<RpcException>();
			var log = new List<string>();
			var web = MakeWebAPI(reported, log);
			web.Client.SessionToken = "tok";

			var task = web.Interface.BannersAsync(1);
			web.StartTask(task);
			RunUntilDone(task);

			Assert.True(task.IsCompleted);
			Assert.Equal("Bearer tok", Assert.Single(_server.Requests).authorization);
			Assert.Contains(log, line => line.StartsWith("Banners responded"));
			Assert.Empty(reported);
		}

		[Fact]
		public void RpcErrorOfAStartedTaskGoesToTheHandler()
		{
			_server.Answers["/v1/common/banners"] = (200, "{\"rpcError\":{\"errorType\":\"RESTART\",\"message\":\"maintenance\",\"targetScene\":null}}");
			var reported = new List<RpcException>();
			var web = MakeWebAPI(reported, new List<string>());

			var task = web.Interface.BannersAsync(1);
			web.StartTask(task);
			RunUntilDone(task);

			var error = Assert.Single(reported);
			Assert.Equal(("RESTART", "maintenance"), (error.ErrorType, error.Message));
		}

		// The start as examples/Start runs it: the launch scene's objects, the same frame budget.
		internal static GameMainObject StartToTitle()
		{
			GameMainObject game = LaunchScene.Create();
			Assert.True(EngineLoop.RunUntil(() => EngineLoop.LoadedLevels.Contains("TitleScene"), LaunchScene.Frames));
			return game;
		}

		[Fact]
		public void StartReachesTheTitleSceneWithTheStringTableAndTheManagersUp()
		{
			GameMainObject game = StartToTitle();

			Assert.Equal(new[] { "IntervalScene", "TitleScene" }, EngineLoop.LoadedLevels);
			Assert.False(string.IsNullOrEmpty(StringTableHelper.GetStringData(108, 1)));
			Assert.True(MonoInstance<SceneManager>.GetInstance().IsInitialized);
			Assert.NotNull(NetworkManager.GetInstance().Web);
			Assert.NotNull(game.GetComponent<EventManager>());
			Assert.Same(game.transform, MonoInstance<WindowManager>.GetInstance().transform.parent);
		}

		// Login from the title, as LoginWindow runs it, against the API stand-in at the LocalServer access point and that access
		// point's asset host played on this machine, to its end: the asset bundle list (a comment after a line), the master data
		// (the shipped database), the shaders of the common catalog (or the one given), the first download's catalog (nothing in
		// it). An answer the caller set stays. True when the login failed.
		internal static bool Login(GameMainObject game, NetworkApiTests.ApiServer server, (int major, int minor, int revision) serverVersion, string commonCatalog = "shader.asset\n")
		{
			server.Answers.TryAdd("/v1/common/version", (200, "{\"major\":" + serverVersion.major + ",\"minor\":" + serverVersion.minor + ",\"revision\":" + serverVersion.revision + ",\"e\":false}"));
			server.Answers.TryAdd("/v1/common/settings", (200, "{\"sameBonusRatio\":0,\"materialBonusRatio\":0,\"linkableToTnk\":false,\"maintenance\":false,\"settingInfos\":[{\"key\":\"stamina_max\",\"type\":\"int\",\"value\":\"120\"},{\"key\":\"stamina_recovery_interval\",\"type\":\"int\",\"value\":\"300\"}]}"));
			server.Answers.TryAdd("/v1/users/register", (200, "{\"accountToken\":\"acc-1\"}"));
			server.Answers.TryAdd("/v1/sessions/gettoken", (200, "{\"sessionToken\":\"ses-1\",\"expiredAt\":0}"));
			server.Answers.TryAdd("/v1/users/login", (200, "{}"));
			server.Answers.TryAdd("/v1/users/info", (200, "{\"userInfo\":{\"id\":42,\"characterIds\":[7],\"selectedCharacterId\":7,\"itemIds\":[],\"gold\":1200,\"cp\":30,\"rank\":5},\"stackeItemInfos\":[{\"code\":9022,\"count\":3}],\"lotteryProbabilityUpCoefficient\":0}"));
			server.Answers.TryAdd("/v1/characters/info", (200, "{\"characterInfos\":[{\"id\":7,\"userId\":42,\"jobCode\":100}]}"));
			game.UpdateAccessPoint(GameMainObject.AccessPointType.LocalServer);
			var assetUrl = new Uri(game.SelectingAccessPoint.AssetBundleUrl);
			using (var assets = new NetworkApiTests.ApiServer(host: assetUrl.Host))
			{
				assets.Answers[assetUrl.AbsolutePath + "/AssetBundleDownloadList.txt"] = (200, "# File Version 1\n## assetBundleName,version,CRC\ngriffon_data.asset,1,0\nshader.asset,1,0 // the shaders\n");
				assets.Answers[assetUrl.AbsolutePath + "DownloadCatalog/CommonDownload.txt"] = (200, commonCatalog);
				assets.Answers[assetUrl.AbsolutePath + "DownloadCatalog/FirstDownload.txt"] = (200, "");
				bool failed = false, done = false;
				game.StartCoroutine(Griffon.Models.AccountModel.LoginProcess(() => done = true, () => failed = true));
				Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return failed || done; }, 3000));
				return failed;
			}
		}

		[Fact]
		public void LoginLeavesTheModelsHoldingWhatTheServerSent()
		{
			PlayerPrefs.DeleteAll();
			Griffon.Models.Database.GetInstance().ResetModelAll();
			DatabaseAsset.GetInstance().Database = null;
			GameMainObject game = StartToTitle();
			var user = Griffon.Models.UserInfoModel.Get();
			using (var server = new NetworkApiTests.ApiServer(3000))
			{
				Assert.False(Login(game, server, (2, 10, 0)));
				Assert.Equal(new[] { "/v1/common/version", "/v1/common/settings", "/v1/users/register", "/v1/sessions/gettoken", "/v1/users/login", "/v1/users/info", "/v1/characters/info" }, server.Requests.Select(r => r.path));
				Assert.Contains("\"account_token\":\"acc-1\"", server.Requests[3].body);
				Assert.Equal("Bearer ses-1", server.Requests[4].authorization);
				Assert.Equal((42, 1200, 30, 5), (user.Id, user.Gold, user.Cp, user.Rank));
				Assert.Equal(7, user.CharacterList[0].Id);
				Assert.Equal(3, Griffon.Models.StackItemModel.Get().GetInfo(STACKED_ITEM_CODE.FREE_GACHA_TICKET).Count);
				var settings = Griffon.Models.SettingsModel.Get();
				Assert.Equal((120, 5f), (settings.StaminaMax, settings.StaminaRecoveryIntervalMinutes));
				// The asset steps: the shipped database loaded, the common catalog's shader bundle from the list made the shaders.
				Assert.NotNull(DatabaseAsset.GetInstance().Database);
				Assert.True(game.IsShaderCreated);
				// Once the database is in, the start table's texts read from its StringTable.
				Assert.Equal(("A new version is available. Please update the game.", "Your stamina is full.", "Could not connect to the server."),
					(StringTableHelper.GetStringData(4, 0), StringTableHelper.GetStringData(108, 0), StringTableHelper.GetStringData(1000, 102)));
			}
		}

		[Fact]
		public void VersionMismatchStopsTheLogin()
		{
			GameMainObject game = StartToTitle();
			using (var server = new NetworkApiTests.ApiServer(3000))
			{
				Assert.True(Login(game, server, (2, 11, 0)));
				Assert.Equal("/v1/common/version", Assert.Single(server.Requests).path);
				// A version request that fails ends the login too, rather than leaving it waiting.
				server.Answers["/v1/common/version"] = (500, "");
				Assert.True(Login(game, server, (2, 10, 0)));
				Assert.Equal(new[] { "/v1/common/version", "/v1/common/version" }, server.Requests.Select(r => r.path));
				// So does a common bundle that the shaders cannot be made from.
				server.Answers["/v1/common/version"] = (200, "{\"major\":2,\"minor\":10,\"revision\":0,\"e\":false}");
				Assert.True(Login(game, server, (2, 10, 0), "missing.asset\n"));
			}
		}
	}
}
