/*
 * Creates a loading icon from a prefab under a parent and moves every object in its hierarchy to
 * the parent's layer. It sets the icon's local position to z of -1 and scales its filter sprite
 * only when a scale is given.
 */
using UnityEngine;


public class UIIconLoading : GriffonBehaviour
{
	[SerializeField]
	UISprite filterSprite;


	public static UIIconLoading SetupLoading(GameObject prefab, GameObject parent, Vector3? filter_scale)
	{
		UIIconLoading loading = UIUtility.InstantiateGetComponent<UIIconLoading>(parent, prefab);
		UIUtility.ExecuteActionRecursively(loading.gameObject.transform, (arg) =>
		{
			arg.gameObject.layer = parent.layer;
		});
		loading.gameObject.transform.localPosition = new Vector3(0, 0, -1);

		if (filter_scale.HasValue)
		{
			loading.SetFilterScale(filter_scale.Value);
		}

		return loading;
	}

	public void SetFilterScale(Vector3 scale)
	{
		filterSprite.transform.localScale = scale;
	}
}
