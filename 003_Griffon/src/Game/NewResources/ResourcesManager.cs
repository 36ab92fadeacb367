using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GriffonData;
using Griffon.mission_protocol;
using Solleren.Griffon.Network;

namespace Game.NewResources
{
	/// <summary>
	/// Loads the prefabs the UI asks for by window index or resource id and hands each to its
	/// requester on the next frame's Update, as Unity's loads arrive later than they are asked for.
	/// A prefab stands at the engine's Resources path "WindowIndex/&lt;name&gt;" or
	/// "ResourceID/&lt;name&gt;"; one that is missing arrives as null. Loaded prefabs are kept until
	/// the scene changes or the asset bundles are unloaded.
	/// </summary>
	public class ResourcesManager : SingletonClass<ResourcesManager>
	{
		/// <summary>Where a load's result goes.</summary>
		public class LoadNotification
		{
			public Action<object> OnResult;
			internal int pending;

			/// <summary>True while a load asked for through this notification has not arrived.</summary>
			public bool IsLoading()
			{
				return pending > 0;
			}
		}

		/// <summary>Loads the characters' asset bundles and keeps count of the ones still loading.</summary>
		public readonly CharacterDataLoader characterDataloader = new CharacterDataLoader();

		/// <summary>Asset bundles held, by name, with the keys of those that still read them.</summary>
		private readonly Dictionary<string, HashSet<string>> bundleReferences = new Dictionary<string, HashSet<string>>();
		private const string CommonAssetBundleName = "common";
		private readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

		private readonly Dictionary<string, UnityEngine.Object> loaded = new Dictionary<string, UnityEngine.Object>();
		private readonly List<KeyValuePair<string, Action<object>>> requests = new List<KeyValuePair<string, Action<object>>>();

		/// <summary>Does nothing: calling it makes the manager exist.</summary>
		public void Dummy()
		{
		}

		public void DataLoad(Window.WindowIndex index, LoadNotification notification)
		{
			Request("WindowIndex/" + index, notification);
		}

		public void DataLoad(Window.WindowIndex index, Action<object> onResult)
		{
			requests.Add(new KeyValuePair<string, Action<object>>("WindowIndex/" + index, onResult));
		}

		public void DataLoad(ResourceID id, LoadNotification notification)
		{
			Request("ResourceID/" + id, notification);
		}

		public void DataLoad(ResourceID id, Action<object> onResult)
		{
			requests.Add(new KeyValuePair<string, Action<object>>("ResourceID/" + id, onResult));
		}

		/// <summary>
		/// Asks for the asset at an engine Resources path; it reaches the notification's OnResult
		/// as it stands when the load arrives (callers may set it after asking).
		/// </summary>
		private void Request(string path, LoadNotification notification)
		{
			notification.pending++;
			requests.Add(new KeyValuePair<string, Action<object>>(path, obj =>
			{
				notification.pending--;
				if (notification.OnResult != null)
				{
					notification.OnResult(obj);
				}
			}));
		}

		/// <summary>Loads the asset at a Resources path now, keeping it until the scene changes.</summary>
		private UnityEngine.Object LoadNow(string path)
		{
			UnityEngine.Object asset;
			if (!loaded.TryGetValue(path, out asset))
			{
				asset = Resources.Load(path);
				if (asset != null)
				{
					loaded[path] = asset;
				}
			}
			return asset;
		}

		public void LoadSE(int id, LoadNotification notification) { Request(string.Format("Sound/SE/SE_{0:d5}", id), notification); }
		public void LoadVoice(int id, LoadNotification notification) { Request(string.Format("Sound/Voice/VO_{0:d5}", id), notification); }
		public void LoadQuestIcon(int atlasId, LoadNotification notification) { Request(string.Format("UI/QuestIcon/QuestIcon_{0:d3}", atlasId), notification); }
		public void LoadQuestBackground(int fileNo, LoadNotification notification) { Request(string.Format("UI/QuestBackground/QuestBg_{0:d3}", fileNo), notification); }
		public void LoadQuestAreaRoad(QuestAreaIdentifier areaId, LoadNotification notification) { Request(string.Format("UI/QuestAreaRoad/AreaRoad_{0:d3}", areaId.code), notification); }
		public void LoadQuestAreaDetail(int backgroundId, LoadNotification notification) { Request(string.Format("UI/QuestAreaDetail/AreaDetail_{0:d3}", backgroundId), notification); }
		public void LoadMiniMap(int mapId, LoadNotification notification) { Request(string.Format("UI/MiniMap/MiniMap_{0:d3}", mapId), notification); }
		public void LoadSkillIconAtlas(int iconId, LoadNotification notification) { Request(string.Format("UI/SkillIcon/SkillIcon_{0:d3}", iconId), notification); }
		public void LoadPictureNpc(int pictureId, LoadNotification notification) { Request(string.Format("Picture/Npc/Npc_{0:d5}", pictureId), notification); }
		public void LoadPictureMapImage(int pictureId, LoadNotification notification) { Request(string.Format("Picture/Map/Map_{0:d5}", pictureId), notification); }
		public void LoadPictureDescriptionDisplay(int pictureId, LoadNotification notification) { Request(string.Format("Picture/Description/Description_{0:d5}", pictureId), notification); }
		public void LoadPictureAllianceImage(int pictureId, LoadNotification notification) { Request(string.Format("Picture/Alliance/Alliance_{0:d5}", pictureId), notification); }
		public void LoadLoadingImage(int pictureId, LoadNotification notification) { Request(string.Format("Picture/Loading/Loading_{0:d5}", pictureId), notification); }
		public void LoadMonsterIcon(uint pictureId, LoadNotification notification) { Request(string.Format("Picture/MonsterIcon/MonsterIcon_{0:d5}", pictureId), notification); }
		public void LoadMonsterMIcon(uint pictureId, LoadNotification notification) { Request(string.Format("Picture/MonsterIconM/MonsterIconM_{0:d5}", pictureId), notification); }
		public void LoadIconItemAtlas(int texId, LoadNotification notification) { Request(string.Format("UI/ItemIcon/ItemIconAtlas_{0:d3}", texId), notification); }
		public void LoadIconItemTex(int texId, LoadNotification notification) { Request(string.Format("UI/ItemIcon/ItemIconTex_{0:d3}", texId), notification); }
		public void LoadIconStackItemAtlas(int texId, LoadNotification notification) { Request(string.Format("UI/StackItemIcon/StackItemIconAtlas_{0:d3}", texId), notification); }
		public void LoadIconStackItemTex(int texId, LoadNotification notification) { Request(string.Format("UI/StackItemIcon/StackItemIconTex_{0:d3}", texId), notification); }
		public void LoadBattlePartsAtlas(string atlasName, LoadNotification notification) { Request("UI/BattleParts/" + atlasName, notification); }
		public void LoadBattlePartsTex(string textureName, LoadNotification notification) { Request("UI/BattleParts/" + textureName, notification); }

		/// <summary>An effect prefab, handed on the next frame; the owner is the behaviour that waits for it.</summary>
		public void LoadEffect(MonoBehaviour owner, int id, Action<object> onResult)
		{
			requests.Add(new KeyValuePair<string, Action<object>>(string.Format("Effect/EF_{0:d5}", id), onResult));
		}

		/// <summary>The sprite of an attribute's icon in the common atlas.</summary>
		public static string GetAttributeSpriteName(ATTRIBUTE attribute)
		{
			return "icon_attribute_" + attribute.ToString().ToLowerInvariant();
		}

		public static string PlayerMotionPath(uint modelType, uint modelCategory, uint motionID)
		{
			return string.Format("Chara/{0:d3}/anim/CA_{0:d3}_{1:d2}{2:d3}", modelType, modelCategory, motionID);
		}

		public static string AllInOneMotionPath(uint modelType, uint modelCategory, uint motionID)
		{
			return string.Format("AllInOne/{0:d3}/anim/AM_{0:d3}_{1:d3}_{2:d3}", modelType, modelCategory, motionID);
		}

		public static string AllInOneModelPath(int modelType, int modelCategory, int variation)
		{
			return string.Format("AllInOne/{0:d3}/model/AO_{0:d3}_{1:d3}_{2:d2}", modelType, modelCategory, variation);
		}

		public UnityEngine.Object LoadAllInOneTypeModel(int modelType, int modelCategory, int variation)
		{
			return LoadNow(AllInOneModelPath(modelType, modelCategory, variation));
		}

		public AnimationClip LoadAllInOneAnimationClip(string path, uint variation)
		{
			return LoadNow(path) as AnimationClip;
		}

		public AnimationClip LoadPlayerAnimationClip(string path)
		{
			return LoadNow(path) as AnimationClip;
		}

		public GameObject LoadShadow() { return LoadNow("Chara/Common/Shadow") as GameObject; }
		public UnityEngine.Object LoadBlankPlayer() { return LoadNow("Chara/Common/BlankPlayer"); }
		public UnityEngine.Object MakeDebugBattleCharacterInfo() { return LoadNow("Debug/DebugBattleCharacterInfo"); }
		/// <summary>A copy of the battle event's prefab, which the event controller parents and destroys; null when there is none.</summary>
		public GameObject LoadBattleEvent(string eventObjectName)
		{
			UnityEngine.Object prefab = LoadNow("BattleEvent/" + eventObjectName);
			return prefab != null ? UnityEngine.Object.Instantiate(prefab) as GameObject : null;
		}
		public UnityEngine.Object LoadActionData(string fileName) { return LoadNow(fileName); }
		public UnityEngine.Object LoadRouteData(string fileName) { return LoadNow(fileName); }

		/// <summary>A battle event's camera path prefab, handed on after one frame.</summary>
		public IEnumerator LoadBattleEventCameraData(string path, Action<UnityEngine.Object> onResult)
		{
			yield return null;
			onResult(LoadNow(path));
		}

		/// <summary>True when no character bundle is still loading.</summary>
		public bool IsDoneLoadAllAssetBundle()
		{
			return characterDataloader.IsDoneLoadAll();
		}

		/// <summary>Reads the game database (Resources "Database/GriffonData") into the DatabaseAsset.</summary>
		public IEnumerator LoadDatabaseAsset()
		{
			yield return null;
			TextAsset asset = LoadNow("Database/GriffonData") as TextAsset;
			if (asset == null)
			{
				Logger.Error("database asset not found");
				yield break;
			}
			DatabaseAsset.GetInstance().Deserialize(asset);
		}

		/// <summary>Loads a trophy model for each guild trophy and hands each to onLoad with its item data.</summary>
		public IEnumerator LoadTrophys(guilditem_trophy_struct[] trophys, Action<guilditem_trophy_struct, GuildStackedItemData, GameObject> onLoad)
		{
			foreach (guilditem_trophy_struct trophy in trophys)
			{
				yield return null;
				GuildStackedItemData data = DatabaseAsset.GetInstance().GetGuildStackedItemData(trophy.itemcode);
				if (data == null)
				{
					continue;
				}
				UnityEngine.Object prefab = LoadNow(string.Format("Trophy/Trophy_{0:d5}", data.ModelId));
				onLoad(trophy, data, prefab != null ? UnityEngine.Object.Instantiate(prefab) as GameObject : null);
			}
		}

		/// <summary>Downloads (from the cache) the asset bundle of a stage's art and hands it on.</summary>
		public IEnumerator DownloadStageArtData(string assetBundleName, Action<AssetBundle> onResult)
		{
			AssetBundle bundle;
			if (!bundles.TryGetValue(assetBundleName, out bundle))
			{
				WWW www = WWW.LoadFromCacheOrDownload(assetBundleName, 0, 0);
				while (!www.isDone)
				{
					yield return null;
				}
				bundle = www.assetBundle;
				if (bundle != null)
				{
					bundles[assetBundleName] = bundle;
				}
			}
			onResult(bundle);
		}

		/// <summary>Loads one object of a stage's art from its bundle, or from Resources without one.</summary>
		public IEnumerator LoadStageArtData(string fileName, AssetBundle assetBundle, Action<object> onResult)
		{
			yield return null;
			UnityEngine.Object asset = assetBundle != null ? assetBundle.Load(fileName) : null;
			onResult(asset != null ? asset : LoadNow(fileName));
		}

		/// <summary>The AI's path grid of a field, from its bundle or from Resources; null when there is none.</summary>
		public PathFindingManager.AISimplePathData LoadAISimplePathData(string fieldDataPath, AssetBundle assetBundle)
		{
			string path = PathFindingManager.AISimplePathData.GetFullPath(fieldDataPath, false);
			TextAsset text = (assetBundle != null ? assetBundle.Load(path) : null) as TextAsset;
			if (text == null)
			{
				text = LoadNow(path) as TextAsset;
			}
			return text != null ? PathFindingManager.AISimplePathData.Load(text) : null;
		}

		/// <summary>A holder (key) starts to read a bundle; it stays loaded while any holder reads it.</summary>
		public void AddAssetBundleReference(string assetBundleName, string key)
		{
			HashSet<string> keys;
			if (!bundleReferences.TryGetValue(assetBundleName, out keys))
			{
				keys = new HashSet<string>();
				bundleReferences[assetBundleName] = keys;
			}
			keys.Add(key);
		}

		/// <summary>A holder is done with a bundle; the last one to let go unloads it.</summary>
		public void RemoveAssetBundleReference(string assetBundleName, string key)
		{
			HashSet<string> keys;
			if (!bundleReferences.TryGetValue(assetBundleName, out keys))
			{
				return;
			}
			keys.Remove(key);
			if (keys.Count == 0)
			{
				bundleReferences.Remove(assetBundleName);
				AssetBundle bundle;
				if (bundles.TryGetValue(assetBundleName, out bundle))
				{
					bundles.Remove(assetBundleName);
					bundle.Unload(false);
				}
			}
		}

		/// <summary>Downloads the common asset bundle; onError gets the message when it fails.</summary>
		public IEnumerator DownloadCommonAssetBundleData(Action<string> onError)
		{
			IEnumerator wait = DownloadStageArtData(CommonAssetBundleName, bundle =>
			{
				if (bundle == null && onError != null)
				{
					onError(CommonAssetBundleName + " could not be loaded");
				}
			});
			while (wait.MoveNext())
			{
				yield return null;
			}
		}

		/// <summary>Unloads the common asset bundle, so the next download reads it anew.</summary>
		public void UnloadCommonAssetBundle(bool unloadAllLoadedObjects)
		{
			AssetBundle bundle;
			if (bundles.TryGetValue(CommonAssetBundleName, out bundle))
			{
				bundles.Remove(CommonAssetBundleName);
				bundle.Unload(unloadAllLoadedObjects);
			}
		}

		/// <summary>A new stage is set up: the last stage's assets are let go.</summary>
		public void OnInitializeStage()
		{
			loaded.Clear();
		}

		/// <summary>The stage changes within a battle: the last stage's assets are let go.</summary>
		public void OnStageChange()
		{
			loaded.Clear();
		}

		/// <summary>The battle goes back to the standby room: the battle's character bundles are let go.</summary>
		public static void OnMoveBattleToStandby()
		{
			GetInstance().characterDataloader.UnloadAll();
		}

		/// <summary>Called each frame: loads what was asked for and hands it on.</summary>
		public void Update()
		{
			List<KeyValuePair<string, Action<object>>> due = new List<KeyValuePair<string, Action<object>>>(requests);
			requests.Clear();
			foreach (KeyValuePair<string, Action<object>> request in due)
			{
				UnityEngine.Object asset;
				if (!loaded.TryGetValue(request.Key, out asset))
				{
					asset = Resources.Load(request.Key);
					if (asset != null)
					{
						loaded[request.Key] = asset;
					}
				}
				request.Value(asset);
			}
		}

		/// <summary>The scene changes: the prefabs loaded for the old one are let go.</summary>
		public IEnumerator OnSceneChange()
		{
			loaded.Clear();
			yield return null;
		}

		/// <summary>Lets the engine free what nothing uses any more.</summary>
		public static void ReleaseAllResources()
		{
			Resources.UnloadUnusedAssets();
		}

		/// <summary>Lets go of every loaded prefab.</summary>
		public void UnloadAssetBundles()
		{
			loaded.Clear();
			foreach (AssetBundle bundle in bundles.Values)
			{
				bundle.Unload(true);
			}
			bundles.Clear();
			bundleReferences.Clear();
			characterDataloader.UnloadAll();
		}

		public void OnApplicationQuit()
		{
			UnloadAssetBundles();
		}
	}
}
