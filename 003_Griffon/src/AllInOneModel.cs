/*
 * Builds a character model from a prefab found by the type, category and variation integers given
 * at construction. The same three values, narrowed to MODEL_TYPE and short, form the cache key
 * reported to the base class. MakeModel loads the prefab, logs an error and returns null if it is
 * missing, and otherwise returns an instantiated copy.
 */
using System;
using UnityEngine;
using GriffonData;
using Game.NewResources;

public class AllInOneModel : ModelBase
{
	protected int modelType;
	protected int modelCategory;
	protected int variation;

	public AllInOneModel(int type, int category, int _variation)
	{
		modelType = type;
		modelCategory = category;
		variation = _variation;
	}
	
	protected override bool GetCacheKey(out MODEL_TYPE type, out short category, out short _variation)
	{
		type = (MODEL_TYPE)modelType;
		category = (short)modelCategory;
		_variation = (short)variation;
		// Returns true for every instance, so a cache key is always offered.
		return true;
	}

	protected GameObject MakeModel(UnityEngine.Object loadObject)
	{
		GameObject createGameObject = (GameObject)UnityEngine.Object.Instantiate(loadObject);
		return createGameObject;
	}

	public override GameObject MakeModel()
	{
		UnityEngine.Object loadObject = 
			ResourcesManager.GetInstance().LoadAllInOneTypeModel(modelType, modelCategory, variation);

		if (loadObject == null) {
			Logger.Error(string.Format("ModelData Not Found! : type {0:d} : category {1:d} : variation {2:d}", modelType, modelCategory, variation));
			return null;
		}
		
		return MakeModel(loadObject);
	}
}
