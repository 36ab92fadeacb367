/*
 * Base class for item icon components. A static factory instantiates an icon prefab under a parent
 * and sizes it. Protected helpers set or clear NGUI sprites, and the Setup helpers show a sprite's
 * object only when a sprite was actually set. SetScale converts a requested size into a local
 * scale relative to m_baseSizeObject.
 */
using UnityEngine;

public class UIItemIconBase : GriffonBehaviour
{
	[SerializeField] protected GameObject m_baseSizeObject;



	public static T SetupIcon<T>( GameObject prefab, GameObject parent, Vector3 pos, Vector3 scale ) where T : UIItemIconBase
	{
		if( parent == null ) {
			return null;
		}

		// Returns null when parent is null, when the instance is not a GameObject, or when it
		// lacks a T component. In the last case the instantiated object remains under the parent.
		GameObject obj = Object.Instantiate( prefab ) as GameObject;
		if( obj == null ) {
			return null;
		}

		obj.gameObject.transform.parent = parent.transform;
		obj.gameObject.transform.localPosition = pos;
		obj.gameObject.transform.localEulerAngles = Vector3.zero;
		obj.gameObject.name = obj.name;

		// The parent's layer is copied to every descendant so that the whole icon ends up on that
		// layer.
		if ( obj.gameObject.layer != parent.gameObject.layer ) {
			obj.gameObject.transform.ExecuteActionRecursively( ( Transform arg ) => {
				arg.gameObject.layer = parent.gameObject.layer;
			} );
		}

		T resultObj = obj.GetComponent<T>();
		if( resultObj == null ) {
			return null;
		}

		resultObj.SetScale( scale );

		return resultObj;
	}

	protected void ClearAtlas( UISprite ui_sprite )
	{
		if( ui_sprite == null ) {
			return;
		}

		// Unlike ClearSprite, this also removes the atlas reference before hiding the object.
		ui_sprite.atlas = null;
		ui_sprite.spriteName = string.Empty;
		ui_sprite.gameObject.SetActive( false );
	}

	protected void ClearSprite( UISprite ui_sprite )
	{
		if( ui_sprite == null ) {
			return;
		}

		ui_sprite.spriteName = string.Empty;
		ui_sprite.gameObject.SetActive( false );
	}

	protected bool _SetupAtlasObject( UISprite ui_sprite, GameObject atlas_obj, string sprite_name, int depth )
	{
		if( atlas_obj == null ) {
			return false;
		}

		if( string.IsNullOrEmpty( sprite_name ) ) {
			return false;
		}

		UIAtlas atlas = atlas_obj.GetComponent<UIAtlas>();
		if( atlas == null ) {
			return false;
		}

		// On failure nothing is assigned, so the sprite keeps its previous name and atlas.
		ui_sprite.spriteName = sprite_name;
		ui_sprite.atlas = atlas;
		ui_sprite.depth = depth;

		return true;
	}

	protected bool SetupAtlasObject( UISprite ui_sprite, GameObject atlas_obj, string sprite_name, int depth )
	{
		if( ui_sprite == null ) {
			return false;
		}

		// The return value only reports that ui_sprite was non-null. Whether the setup worked is
		// shown by the object's active state, and SetupSprite below works the same way.
		ui_sprite.gameObject.SetActive( _SetupAtlasObject( ui_sprite, atlas_obj, sprite_name, depth ) );

		return true;
	}

	protected bool _SetupSprite( UISprite ui_sprite, string sprite_name )
	{
		if( string.IsNullOrEmpty( sprite_name ) ) {
			return false;
		}

		ui_sprite.spriteName = sprite_name;

		return true;
	}

	protected bool SetupSprite( UISprite ui_sprite, string sprite_name )
	{
		if( ui_sprite == null ) {
			return false;
		}

		ui_sprite.gameObject.SetActive( _SetupSprite( ui_sprite, sprite_name ) );

		return true;
	}

	public void SetScale( Vector3 scale )
	{
		// With a base object, the requested size is divided by the base object's local scale. For
		// example, 100x80 over a base of 50x40 gives 2x2, with z fixed at 1. A zero x or y, or no
		// base object, applies the scale as given.
		if( m_baseSizeObject != null && scale.x != 0 && scale.y != 0 ) {
			Vector3 baseScale = m_baseSizeObject.transform.localScale;
			Vector3 iconScale;
			iconScale.x = scale.x / baseScale.x;
			iconScale.y = scale.y / baseScale.y;
			iconScale.z = 1.0f;
			this.gameObject.transform.localScale = iconScale;
		} else {
			this.gameObject.transform.localScale = scale;
		}
	}
}
