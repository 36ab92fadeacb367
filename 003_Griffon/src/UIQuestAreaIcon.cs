/*
 * Shows a quest area's icon: an area id is first resolved to its AreaParam, a null parameter is
 * ignored, and the icon id becomes an atlas id and a sprite name. The sprite has no atlas until
 * the loaded atlas arrives through loadNotification. Each request replaces the previous callback,
 * and the callback is cleared on destroy.
 */
using UnityEngine;
using Game.NewResources;
using GriffonData;
using Solleren.Griffon.Quest;

/// <summary>
/// クエスト区画のアイコン.
/// </summary>
public class UIQuestAreaIcon : GriffonBehaviour
{
	/// <summary>
	/// 読み込みノードフィールド.
	/// </summary>
	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

	/// <summary>
	/// 区画アイコン.
	/// </summary>
	[SerializeField]
	private UISprite areaIconSprite;

	/// <summary>
	/// アイコンセット.
	/// </summary>
	/// <param name="areaId"></param>
	public void SetAreaIcon(QuestAreaIdentifier areaId)
	{
		SetAreaIcon(QuestAreaParamManager.FindAreaParam(areaId));
	}

	/// <summary>
	/// アイコンセット.
	/// </summary>
	/// <param name="param"></param>
	public void SetAreaIcon(AreaParam param)
	{
		if (param == null)
		{
			return;
		}

		SetIconSprite(areaIconSprite, param.masterData.icon);
	}

	void OnDestroy()
	{
		loadNotification.OnResult = null;
	}

	#region 画像設定.

	/// <summary>
	/// 画像のセット.
	/// </summary>
	private void SetIconSprite(UISprite sprite , int icon_id)
	{
		int atlasId = 0;
		string texName = string.Empty;

		QuestAreaParamManager.GetIconTextureParams(icon_id , out atlasId , out texName);

		// Cleared so the previous icon is not shown while the new atlas loads.
		sprite.atlas = null;
		this.loadNotification.OnResult = (obj) =>
		{
			GameObject back = obj as GameObject;
			if (back == null)
			{
				return;
			}

			UIAtlas atlas = back.GetComponent<UIAtlas>();
			sprite.atlas = atlas;
			sprite.spriteName = texName;
		};
		SingletonClass<ResourcesManager>.GetInstance().LoadQuestIcon(atlasId, this.loadNotification);
	}

	#endregion // 画像設定.
}
