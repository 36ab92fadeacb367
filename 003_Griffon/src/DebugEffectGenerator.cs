/*
 * On-screen debug panel with one button per prefab in EffectPrefab. Each button spawns an instance
 * under EffectPopRoot at a random local position inside ±PutArea. Another button destroys every
 * spawned instance and empties the list. Start creates the root at the origin when none is
 * assigned.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class DebugEffectGenerator : MonoBehaviour
{

	[SerializeField]
	private GameObject
		EffectPopRoot;

	[SerializeField]
	private Vector3
		PutArea = new Vector3( 50.0f, 0.0f, 50.0f );

	[SerializeField]
	private List<GameObject>
		EffectPrefab;

	private List<GameObject>
		generateEffects = new List<GameObject>();


	void Start ()
	{
		if ( EffectPopRoot == null )
		{
			EffectPopRoot = new GameObject( "PopEffectRoot" );
			EffectPopRoot.transform.position = Vector3.zero;
		}
	}

	void OnGUI ()
	{
		GUILayout.BeginHorizontal( "box" );
		if ( GUILayout.Button( "Effect All Delete" ) )
		{
			DeleteAllEffect();
		}
		GUILayout.Space( 40.0f );
		EffectPrefab.ForEach( effectPrefab =>
		{
			if ( GUILayout.Button( effectPrefab.name ) )
			{
				GenerateEffect( effectPrefab );
			}
		} );
		GUILayout.EndHorizontal();
	}

	private void DeleteAllEffect ()
	{
		generateEffects.ForEach( effect =>
		{
			Destroy( effect );
		} );

		generateEffects.Clear();
	}

	private void GenerateEffect ( GameObject effectPrefab )
	{
		GameObject effectInstance = (GameObject)GameObject.Instantiate( effectPrefab );
		if ( effectInstance != null )
		{
			if ( EffectPopRoot != null )
			{
				// Parenting happens before localPosition is set, so the random offset is relative
				// to the root.
				effectInstance.transform.parent = EffectPopRoot.transform;
			}
			effectInstance.transform.localPosition = GetRandomPopPosition();
			generateEffects.Add( effectInstance );
		}
	}

	private	Vector3 GetRandomPopPosition ()
	{
		Vector3 popPostition = Vector3.zero;
		// The int overload returns whole numbers and excludes the upper bound, so a PutArea.x of
		// 50 gives -50 to 49. A y of 0 gives 0.
		popPostition.x = UnityEngine.Random.Range( (int)-PutArea.x, (int)PutArea.x );
		popPostition.y = UnityEngine.Random.Range( (int)-PutArea.y, (int)PutArea.y );
		popPostition.z = UnityEngine.Random.Range( (int)-PutArea.z, (int)PutArea.z );
		return popPostition;
	}
}
