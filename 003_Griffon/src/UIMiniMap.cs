/*
 * Shows the map sprite for a map ID and converts world positions into local positions on it.
 * SetMapID clears the atlas and starts an async load. Its callback reads the map's origin, real
 * size and texture size from the database, sets the sprite and recomputes SpriteScale. Before the
 * load finishes, WorldToMiniMap uses the constructor defaults or whatever sprite mapSprite already
 * holds.
 */
using Game.NewResources;
using UnityEngine;

public class UIMiniMap : GriffonBehaviour
{
	[SerializeField] private UISprite mapSprite;
	[SerializeField] private UIWidget.Pivot mapSpritePivot = UIWidget.Pivot.Center;

	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

	private Vector2 LocalOrigin { get; set; }
	private Vector2 RealSize { get; set; }
	private Vector2 TextureSize { get; set; }
	private Vector2 SpriteScale { get; set; }
	private float SpriteHalfWidth { get; set; }
	/// <summary>
	/// Texture pixels per world unit; for example, a 512-wide texture over a 256-unit real width
	/// gives 2.
	/// </summary>
	private float ReducedScaleX { get { return TextureSize.x / RealSize.x; } }
	private float ReducedScaleY { get { return TextureSize.y / RealSize.y; } }
	public int MapID { get; private set; }

	private UIMiniMap()
	{
		RealSize		= Vector2.one;
		SpriteScale		= Vector2.one;
	}

	private void Start()
	{
		CalcSpriteScale();
	}

	private void OnDestroy()
	{
		loadNotification.OnResult = null;
	}

	public Vector3 WorldToMiniMap(Vector3 position)
	{
		// World x and z are negated, scaled to texture pixels, offset by the origin, and x is
		// shifted by half the sprite width. For example, x=10, scale 2, origin 100 and half width
		// 128 give -20-(100-128)=8, which is then multiplied by SpriteScale.x.
		var x = -position.x * ReducedScaleX - (LocalOrigin.x - SpriteHalfWidth);
		var y = -position.z * ReducedScaleY - LocalOrigin.y;
		return new Vector3(x * SpriteScale.x, y * SpriteScale.y, 0f);
	}

	public void SetMapID(int mapID)
	{
		// With the atlas cleared, GetAtlas returns null during the load, so icons load the atlas
		// themselves.
		mapSprite.atlas = null;
		MapID = mapID;
		loadNotification.OnResult = obj =>
		{
			var atlasPrefab = obj as GameObject;
			if (atlasPrefab == null)
			{
				Logger.Error("MiniMapPrefab is not exist " + mapID);
				return;
			}

			var mapInfo = DatabaseAsset.GetInstance().GetMapInfo((uint)mapID);
			LocalOrigin = new Vector2(mapInfo.minimapOriginX, mapInfo.minimapOriginY);
			RealSize = new Vector2(mapInfo.minimapRealWidth, mapInfo.minimapRealHeight);
			TextureSize = new Vector2(mapInfo.minimapTextureWidth, mapInfo.minimapTextureHeight);

			// A zero real size becomes 1 so the reduced scales never divide by zero.
			if (RealSize.x == 0)
				RealSize = new Vector2(1, RealSize.y);
			if (RealSize.y == 0)
				RealSize = new Vector2(RealSize.x, 1);

			SetSprite(atlasPrefab, "map", mapInfo.minimapScale);
		};
		ResourcesManager.GetInstance().LoadMiniMap(mapID, loadNotification);
	}

	public UIAtlas GetAtlas()
	{
		return mapSprite != null ? mapSprite.atlas : null;
	}

	private void SetSprite(GameObject atlasObject, string spriteName, float scale)
	{
		var atlas = atlasObject.GetComponent<UIAtlas>();
		if (atlas == null)
		{
			Logger.Error("Invalid AtlasObject " + atlasObject);
			return;
		}

		mapSprite.spriteName = spriteName;
		mapSprite.atlas = atlas;
		mapSprite.pivot = mapSpritePivot;
		mapSprite.MakePixelPerfect();
		// The pixel-perfect scale is multiplied by the map's minimapScale. CalcSpriteScale divides
		// this by the sprite's outer size, so SpriteScale carries the factor.
		mapSprite.cachedTransform.localScale = mapSprite.cachedTransform.localScale * scale;

		CalcSpriteScale();
	}

	private void CalcSpriteScale()
	{
		// Until a sprite exists, the previous scale values are kept.
		if (mapSprite.sprite == null)
		{
			return;
		}

		var scaleX = mapSprite.cachedTransform.localScale.x / mapSprite.sprite.outer.width;
		var scaleY = mapSprite.cachedTransform.localScale.y / mapSprite.sprite.outer.height;
		SpriteScale = new Vector2(scaleX, scaleY);
		SpriteHalfWidth = mapSprite.sprite.outer.width * 0.5f;
	}
}
