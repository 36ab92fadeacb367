using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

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
		}

		private readonly Dictionary<string, UnityEngine.Object> loaded = new Dictionary<string, UnityEngine.Object>();
		private readonly List<KeyValuePair<string, Action<object>>> requests = new List<KeyValuePair<string, Action<object>>>();

		/// <summary>Does nothing: calling it makes the manager exist.</summary>
		public void Dummy()
		{
		}

		public void DataLoad(Window.WindowIndex index, LoadNotification notification)
		{
			DataLoad(index, obj => notification.OnResult(obj));
		}

		public void DataLoad(Window.WindowIndex index, Action<object> onResult)
		{
			requests.Add(new KeyValuePair<string, Action<object>>("WindowIndex/" + index, onResult));
		}

		public void DataLoad(ResourceID id, LoadNotification notification)
		{
			DataLoad(id, obj => notification.OnResult(obj));
		}

		public void DataLoad(ResourceID id, Action<object> onResult)
		{
			requests.Add(new KeyValuePair<string, Action<object>>("ResourceID/" + id, onResult));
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
		}

		public void OnApplicationQuit()
		{
			UnloadAssetBundles();
		}
	}
}
