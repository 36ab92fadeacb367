using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Griffon.mission_protocol;
using Solleren.Griffon.Network;

namespace Game.NewResources
{
	/// <summary>
	/// Loads the asset bundle of each character (player, NPC, mob, all-in-one model) by its
	/// object id, keeps it while the character uses it, and counts the loads still running so
	/// callers can wait for all of them.
	/// </summary>
	public class CharacterDataLoader
	{
		private readonly Dictionary<uint, AssetBundle> bundles = new Dictionary<uint, AssetBundle>();
		private int loadingCount;

		/// <summary>True when no character bundle is still loading.</summary>
		public bool IsDoneLoadAll()
		{
			return loadingCount == 0;
		}

		/// <summary>Loads the bundle for one object; onResult says whether it is there.</summary>
		private IEnumerator LoadBundle(uint objectId, string bundleName, Action<bool> onResult)
		{
			loadingCount++;
			WWW www = WWW.LoadFromCacheOrDownload(bundleName, 0, 0);
			// As in Unity, a bundle arrives a frame after it is asked for at the earliest.
			do
			{
				yield return null;
			}
			while (!www.isDone);
			loadingCount--;
			AssetBundle bundle = www.assetBundle;
			if (bundle != null)
			{
				AssetBundle old;
				if (bundles.TryGetValue(objectId, out old) && old != bundle)
				{
					old.Unload(false);
				}
				bundles[objectId] = bundle;
			}
			else
			{
				Logger.Error("character asset bundle not loaded: " + bundleName);
			}
			onResult(bundle != null);
		}

		/// <summary>An all-in-one model (stage object, NPC, wreck) of a type, category and variation.</summary>
		public IEnumerator LoadCharacterAssetBundle(long objectId, long modelType, long modelCategory, long variation, Action<bool> onResult)
		{
			return LoadBundle((uint)objectId, string.Format("allinone_{0:d3}_{1:d3}_{2:d2}", modelType, modelCategory, variation), onResult);
		}

		/// <summary>A player's model, chosen by gender (model type) and job (category).</summary>
		public IEnumerator LoadCharacterAssetBundle(uint objectId, PlayerModelData modelData, Action<bool> onResult)
		{
			return LoadBundle(objectId, string.Format("player_{0:d3}_{1:d2}", (int)modelData.ModelType(), modelData.ModelCategory()), onResult);
		}

		public IEnumerator LoadCharacterAssetBundle(playerinformation info, Action<bool> onResult)
		{
			return LoadCharacterAssetBundle(info.objectid, new PlayerModelData(info), onResult);
		}

		/// <summary>An NPC or mob, by its master id.</summary>
		public IEnumerator LoadCharacterAssetBundle(npcinformation info, Action<bool> onResult)
		{
			return LoadBundle(info.objectid, string.Format("mob_{0:d9}", info.masterid), onResult);
		}

		/// <summary>The mobs a battle stage will pop, loaded before the stage starts.</summary>
		public IEnumerator LoadBattleEntryMobAssetBundle(uint[] mobIds, Action<string> onError)
		{
			foreach (uint mobId in mobIds)
			{
				bool ok = true;
				IEnumerator wait = LoadBundle(mobId, string.Format("mob_{0:d9}", mobId), result => ok = result);
				while (wait.MoveNext())
				{
					yield return null;
				}
				if (!ok && onError != null)
				{
					onError("mob asset bundle not loaded: " + mobId);
				}
			}
		}

		/// <summary>The object no longer needs its bundle.</summary>
		public void UnloadCharacterAssetBundle(uint objectId)
		{
			AssetBundle bundle;
			if (bundles.TryGetValue(objectId, out bundle))
			{
				bundles.Remove(objectId);
				bundle.Unload(false);
			}
		}

		/// <summary>The object's model is built; its bundle is no longer needed.</summary>
		public void UnloadCharacterModelAssetBundle(uint objectId)
		{
			UnloadCharacterAssetBundle(objectId);
		}

		public void UnloadAll()
		{
			foreach (AssetBundle bundle in bundles.Values)
			{
				bundle.Unload(false);
			}
			bundles.Clear();
		}
	}
}
