using UnityEngine;

/// <summary>
/// A player's model: a root object of the player's model type with one child per visible part
/// (face, hair, equipment), each from its prefab at Resources "Chara/&lt;type&gt;/&lt;part&gt;/&lt;part&gt;_&lt;id&gt;"
/// or an empty placeholder where the prefab is missing. A part with id 0 is not worn.
/// </summary>
public class PlayerModel : ModelBase
{
	private readonly PlayerModelData modelData;

	public PlayerModel(PlayerModelData modelData)
	{
		this.modelData = modelData;
	}

	public override GameObject MakeModel()
	{
		int type = (int)modelData.ModelType();
		GameObject model = new GameObject(string.Format("PlayerModel_{0:d3}", type));
		AttachPart(model, type, "face", modelData.face);
		AttachPart(model, type, "hair", modelData.hairstyle);
		AttachPart(model, type, "head", modelData.head);
		AttachPart(model, type, "body", modelData.body);
		AttachPart(model, type, "leg", modelData.leg);
		AttachPart(model, type, "accessory1", modelData.accessory1);
		AttachPart(model, type, "accessory2", modelData.accessory2);
		AttachPart(model, type, "weaponLeft", modelData.weaponLeft);
		AttachPart(model, type, "weaponRight", modelData.weaponRight);
		return model;
	}

	private static void AttachPart(GameObject model, int type, string part, int id)
	{
		if (id == 0)
		{
			return;
		}
		Object prefab = Resources.Load(string.Format("Chara/{0:d3}/{1}/{1}_{2:d5}", type, part, id));
		GameObject partObject = prefab != null ? Object.Instantiate(prefab) as GameObject : new GameObject();
		partObject.name = part;
		partObject.transform.parent = model.transform;
	}
}
