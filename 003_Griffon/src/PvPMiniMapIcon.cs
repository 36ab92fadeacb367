/*
 * A pooled minimap marker bound to one BattleData. SetIcon binds the target, loads the sprite from
 * the minimap's atlas (waiting for the atlas load if needed) and picks a squared vision range.
 * FixedUpdate moves the icon to the target's minimap position. UpdateInsideOthersVision decides
 * the fog-of-war state, and Update shows the sprite only for a living target that is visible.
 */
using System.Collections.Generic;
using Game.NewResources;
using GriffonData;
using UnityEngine;

public class PvPMiniMapIcon : GriffonBehaviour
{
	[SerializeField] private UISprite sprite;
	[SerializeField] private int depth;
	[SerializeField] private UIWidget.Pivot pivot = UIWidget.Pivot.Center;

	private UIMiniMap miniMap;
	private Transform targetTransform;
	private BattleData targetObject;
	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();
	/// <summary>
	/// Written by UpdateInsideOthersVision and read by IsVisibleIcon.
	/// </summary>
	private bool IsInsideOthersVision { get; set; }
	private bool IsIgnoreVision { get; set; }
	/// <summary>
	/// A squared radius compared with the squared distance: 9 means 3 units and 25 means 5 units.
	/// </summary>
	private float SqrVisionRange { get; set; }

	public BattleData TargetObject
	{
		get
		{
			return targetObject;
		}
		private set
		{
			targetObject = value;
			// The transform is cached with the target so that distance and position updates can
			// read it directly.
			targetTransform = (value != null) ? value.transform : null;
		}
	}
	private Transform CachedTransform { get; set; }
	public bool IsEmpty
	{
		get
		{
			// The pool marks an icon free by deactivating it, so this reads the active state.
			return !this.gameObject.IsActiveInHierarchy();
		}
	}
	public bool IsActive
	{
		get
		{
			if (IsEmpty || !this.gameObject.IsActiveInHierarchy())
				return false;
			if (TargetObject == null || TargetObject.StateCtrl == null)
				return false;
			return !TargetObject.IsDead;
		}
	}

	private void Awake()
	{
		CachedTransform = this.transform;
	}

	private void OnDestroy()
	{
		loadNotification.OnResult = null;
	}

	public void Setup(UIMiniMap minimap)
	{
		miniMap = minimap;
	}

	public void Clear()
	{
		TargetObject = null;
	}

	public void SetIcon(BattleData target, string spriteName)
	{
		TargetObject = target;
		// A new icon starts visible until the next visibility pass.
		IsInsideOthersVision = true;

		SetIconSprite(spriteName);

		if (target.IsMob)
		{
			// Mobs whose mapIcon is "creep" use range 3 and follow vision. Other mobs use range 5
			// and are always shown. Non-mobs use range 5 and follow vision.
			if (target.mobData.mapIcon == "creep")
			{
				SqrVisionRange = 9f;
				IsIgnoreVision = false;
			}
			else
			{
				SqrVisionRange = 25f;
				IsIgnoreVision = true;
			}
		}
		else
		{
			SqrVisionRange = 25f;
			IsIgnoreVision = false;
		}
	}

	public void UpdateInsideOthersVision(List<PvPMiniMapIcon> icons, List<PvPMiniMapPlayerIcon> players)
	{
		if (TargetObject == null)
		{
			IsInsideOthersVision = false;
			return;	
		}

		// A target hidden by its BushCtrl stays hidden, even from teammates, because this check
		// runs first.
		if (TargetObject.BushCtrl != null &&
			!TargetObject.BushCtrl.IsVisibleCharacterUI)
		{
			IsInsideOthersVision = false;
			return;
		}		

		if (IsIgnoreVision ||
			CharaManager.IsMyTeammate(TargetObject.TeamId))
		{
			IsInsideOthersVision = true;
			return;
		}

		// The target is seen if any allied icon, ordinary or player, has it within that icon's own
		// range.
		foreach (var icon in icons)
		{
			if (icon == null)
			{
				continue;
			}

			if (icon.IsInsideVision(this))
			{
				IsInsideOthersVision = true;
				return;
			}
		}

		foreach (var icon in players)
		{
			if (icon == null)
			{
				continue;
			}

			if (icon.IsInsideVision(this))
			{
				IsInsideOthersVision = true;
				return;
			}
		}

		IsInsideOthersVision = false;
	}

	private bool IsInsideVision(PvPMiniMapIcon target)
	{
		if (IsEmpty ||
			TargetObject == null)
		{
			return false;
		}

		// Only a viewer on my team and on a different team from the target counts. For example, an
		// allied creep 2.5 units away gives 6.25 < 9, so the target is seen.
		if (TargetObject.TeamId == target.TargetObject.TeamId)
		{
			return false;
		}

		if (!CharaManager.IsMyTeammate(TargetObject.TeamId))
		{
			return false;
		}

		var SqrDistance = GetSqrDistance(target);
		return SqrDistance < SqrVisionRange;
	}

	private void SetIconSprite(string spriteName)
	{
		var atlas = miniMap.GetAtlas();
		if (atlas == null)
		{
			// The callback is kept in one shared notification, so a later SetIcon before the load
			// ends replaces the pending sprite name.
			loadNotification.OnResult = obj =>
			{
				var atlasObject = obj as GameObject;
				if (atlasObject != null)
				{
					atlas = atlasObject.GetComponent<UIAtlas>();
					if (atlas != null)
					{
						SetIconSprite(atlas, spriteName);
					}
				}
			};
			ResourcesManager.GetInstance().LoadMiniMap(miniMap.MapID, loadNotification);
		}
		else
		{
			SetIconSprite(atlas, spriteName);
		}
	}

	protected virtual void SetIconSprite(UIAtlas atlas, string spriteName)
	{
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		sprite.pivot = pivot;
		sprite.depth = depth;
		sprite.MakePixelPerfect();
	}

	protected bool IsVisibleIcon()
	{
		if (TargetObject == null ||
			TargetObject.StateCtrl == null)
		{
			return false;
		}

		return !TargetObject.IsDead && IsInsideOthersVision;
	}

	private float GetSqrDistance(PvPMiniMapIcon icon)
	{
		if (icon == null ||
			icon.TargetObject == null ||
			TargetObject == null)
		{
			return 0;
		}

		// Distance is measured on the ground plane, using x and z only; height is ignored.
		var dx = icon.targetTransform.position.x - targetTransform.position.x;
		var dy = icon.targetTransform.position.z - targetTransform.position.z;
		return dx * dx + dy * dy;
	}

	protected virtual void Update()
	{
		// The sprite is assigned only when its visibility changes.
		if (sprite.enabled != IsVisibleIcon())
		{
			sprite.enabled = IsVisibleIcon();
		}
	}

	private void FixedUpdate()
	{
		if (TargetObject != null &&
			miniMap != null)
		{
			var position		= miniMap.WorldToMiniMap(targetTransform.position);
			CachedTransform.localPosition = position;
		}
	}
}
