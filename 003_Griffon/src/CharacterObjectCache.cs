/*
 * Keeps up to twenty template GameObjects keyed by model type, category and variation, and hands
 * out new instantiated copies of them. Register adds a template unless its key is already present,
 * first evicting the least recently accessed entry when the list is full. Get refreshes the
 * entry's access time, so eviction follows actual use. ClearCache destroys every template and
 * empties the list. Every lookup scans the list linearly.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Manager;

public class CharacterObjectCache : ManagerBase<CharacterObjectCache>
{
	private class CacheInfo
	{
		public MODEL_TYPE type;
		public short category;
		public short variation;
		public GameObject gameObject;
		/// <summary>
		/// Set from Griffon.UnixTime.Now at creation and on each Get; ClearOldCache compares it to
		/// choose what to evict.
		/// </summary>
		public ulong lastAccessTime;
		
		public CacheInfo(MODEL_TYPE _type, short _category, short _variation, GameObject _gameObject)
		{
			type = _type;
			category = _category;
			variation = _variation;
			gameObject = _gameObject;
			UpdateAccessTime();
		}
		
		public void UpdateAccessTime()
		{
			lastAccessTime = Griffon.UnixTime.Now;
		}
		
		public void Remove()
		{
			GameObject.Destroy(gameObject);
		}
	};
	
	private const int MaxCacheCount = 20; // キャッシュ数
	private const int RemoveCacheCount = 1; // 蓄積 - 古い物の削除数
	private List<CacheInfo> cacheObjects = new List<CacheInfo>(); // 蓄積されるもの
	
	
	public CharacterObjectCache ()
	{
	}
	
	public void InitializeInstance()
	{
	}
	
	public void FinalizeInstance()
	{
		ManagerBase<CharacterObjectCache>.RemoveInstance();
	}
	
	public GameObject Get(MODEL_TYPE type, short category, short variation)
	{
		CacheInfo targetCache = cacheObjects.Find(
			delegate(CacheInfo obj)
			{
				return (obj.type == type) && (obj.category == category) && (obj.variation == variation);
			}
		);
		if (targetCache == null) {
			return null;
		}
	
		// 最後に取得した時間を更新
		targetCache.UpdateAccessTime();
		
		// Only a copy is returned, so the template stays owned by the cache until eviction or
		// ClearCache destroys it.
		return Object.Instantiate(targetCache.gameObject) as GameObject;
	}
	
	public bool IsCached(MODEL_TYPE type, short category, short variation)
	{
		return cacheObjects.Exists(
			delegate(CacheInfo obj)
			{
				return (obj.type == type) && (obj.category == category) && (obj.variation == variation);
			}
		);
	}
	
	public void Register(MODEL_TYPE type, short category, short variation, GameObject gameObject)
	{
		if (IsCached(type, category, variation)) {
			Logger.Warning("GameObject is already cached:" + type + " " + category + " " + variation);
			return;
		}
		
		// With 20 entries stored, adding a 21st first evicts one, so the count stays at 20.
		if ((cacheObjects.Count + 1) > MaxCacheCount) {
			ClearOldCache(RemoveCacheCount);
		}
		
		cacheObjects.Add(new CacheInfo(type, category, variation, gameObject));
	}
	
	public void ClearCache()
	{
		foreach (CacheInfo obj in cacheObjects) {
			obj.Remove();
		}
		cacheObjects.Clear();
	}
	
	// 古いキャッシュを削除
	private void ClearOldCache(int count)
	{
		for (int index = 0; index < count; ++index) {
			CacheInfo oldestCacheInfo = null;
			ulong oldestAccessTime = ulong.MaxValue;
			
			foreach (CacheInfo cache in cacheObjects) {
				// Strict less-than keeps the earliest entry in list order when access times tie.
				if (cache.lastAccessTime < oldestAccessTime) {
					oldestCacheInfo = cache;
					oldestAccessTime = cache.lastAccessTime;
				}
			}
			oldestCacheInfo.Remove();
			cacheObjects.Remove(oldestCacheInfo);
		}
	}
}
