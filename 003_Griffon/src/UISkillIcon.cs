/*
 * Shows a skill icon by loading its atlas asynchronously: SetSkillIconID hides the sprite and
 * starts the load, and UpdateIcon shows the sprite once a prefab with an atlas arrives.
 */
using Game.NewResources;
using System;
using UnityEngine;

/// <summary>
/// スキルアイコンを表示するだけの部品
/// </summary>
public class UISkillIcon : GriffonBehaviour
{
	[SerializeField]
	private UISprite skillSprite;

	private int iconId;
	private int iconVariation;
	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

	private void OnDestroy()
	{
		// Drops the callback so that a load finishing after destruction does nothing here.
		loadNotification.OnResult = null;
	}

	public void SetSkillIconID( int icon_id )
	{
		SetSkillIconID(icon_id, 0);
	}

	public void SetSkillIconID( int icon_id, int icon_variation )
	{
		skillSprite.enabled = false;

		// An ID of 0 leaves the sprite hidden and starts no load.
		if ( 0 != icon_id ) {
			iconId = icon_id;
			iconVariation = icon_variation;

			skillSprite.enabled = false;

			loadNotification.OnResult = delegate (System.Object obj)
			{
				UpdateIcon(obj);
			};
			ResourcesManager.GetInstance().LoadSkillIconAtlas(icon_id, loadNotification);
		}
	}

	private void UpdateIcon(System.Object obj)
	{
		GameObject prefab_obj = obj as GameObject;
		if (null == prefab_obj)
		{
			return;
		}
		UIAtlas skill_atlas = prefab_obj.GetComponent<UIAtlas>();
		if ( null == skill_atlas) {
			return;
		}

		skillSprite.enabled = true;
		// The sprite name is the ID padded to six digits, e.g. ID 123 with variation 2 gives
		// "000123_2" and with variation 0 gives "000123".
		skillSprite.spriteName = string.Format("{0:d6}", iconId);
		if ( 0 != iconVariation ) {
			skillSprite.spriteName = skillSprite.spriteName + "_" + iconVariation.ToString();
		}
		skillSprite.atlas = skill_atlas;
		skillSprite.MakePixelPerfect();
	}
}
