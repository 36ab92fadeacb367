using UnityEngine;

/// <summary>
/// A character's model: builds its GameObject (CharacterBase.MakeCharacter; null when the model
/// could not be made). A model that has a cache key can keep a built original in the
/// CharacterObjectCache and hand out copies of it.
/// </summary>
public abstract class ModelBase
{
	public abstract GameObject MakeModel();

	/// <summary>The key of this model in the cache; false for a model that is never cached.</summary>
	protected virtual bool GetCacheKey(out MODEL_TYPE type, out short category, out short variation)
	{
		type = default(MODEL_TYPE);
		category = 0;
		variation = 0;
		return false;
	}

	public bool IsCached()
	{
		MODEL_TYPE type;
		short category, variation;
		return GetCacheKey(out type, out category, out variation)
			&& CharacterObjectCache.GetInstance().IsCached(type, category, variation);
	}

	/// <summary>A copy of the cached original, or null when none is cached.</summary>
	public GameObject MakeModelFromCache()
	{
		MODEL_TYPE type;
		short category, variation;
		if (!GetCacheKey(out type, out category, out variation))
		{
			return null;
		}
		return CharacterObjectCache.GetInstance().Get(type, category, variation);
	}

	/// <summary>Keeps a built original in the cache, for MakeModelFromCache to copy.</summary>
	public void RegisterCache(GameObject original)
	{
		MODEL_TYPE type;
		short category, variation;
		if (GetCacheKey(out type, out category, out variation))
		{
			CharacterObjectCache.GetInstance().Register(type, category, variation, original);
		}
	}
}
