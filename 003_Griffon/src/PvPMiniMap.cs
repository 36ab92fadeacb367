/*
 * Keeps pooled minimap icons in step with the battle's characters. Awake sets the map, subscribes
 * to character creation, chat and deletion, attaches icons for characters that already exist, and
 * then pre-creates 20 ordinary and 4 player icons. Teammate players use playerIconPool and
 * everyone else uses iconPool; an inactive icon counts as free. Each FixedUpdate makes every bound
 * ordinary icon recompute whether an ally can see it.
 */
using Game.NewResources;
using Game.Stage;
using GriffonData;
using System.Collections.Generic;
using UnityEngine;

public class PvPMiniMap : WindowBase
{
	[SerializeField] private UIMiniMap minimap;
	[SerializeField] private PvPMiniMapIcon	iconPrefab;
	[SerializeField] private PvPMiniMapPlayerIcon playerIconPrefab;
	[SerializeField] private GameObject iconRoot;

	private List<PvPMiniMapIcon> iconPool = new List<PvPMiniMapIcon>();
	private List<PvPMiniMapPlayerIcon> playerIconPool = new List<PvPMiniMapPlayerIcon>();

	private void Awake()
	{
		SetMapID((int)StageManager.GetInstance().NowStageModelID);

		if (MonoInstance<BtlUIMain>.GetInstance() != null)
		{
			MonoInstance<BtlUIMain>.GetInstance().notify_create_character += OnNotifyCreateCharacter;
			MonoInstance<BtlUIMain>.GetInstance().NotifyReceiveChat += OnNotifyReceiveChat;
		}

		CharaManager.GetInstance().DeleteCharaCallback += OnDeleteCharacter;
		// This runs before the pre-creation loops, so icons for characters that already exist come
		// from the grow-by-five path in GetEmptyIcon.
		foreach (var kvp in CharaManager.GetInstance().CharacterList)
		{
			AttachIcon(kvp.Value);
		}

		for (int i = 0; i < 20; i++)
		{
			CreateIcon();
		}

		for (int i = 0; i < 4; i++)
		{
			CreatePlayerIcon();
		}
	}

	private void OnDestroy()
	{
		if (MonoInstance<BtlUIMain>.GetInstance() != null)
		{
			MonoInstance<BtlUIMain>.GetInstance().notify_create_character -= OnNotifyCreateCharacter;
			MonoInstance<BtlUIMain>.GetInstance().NotifyReceiveChat -= OnNotifyReceiveChat;
		}

		if (CharaManager.GetInstance() != null)
		{
			CharaManager.GetInstance().DeleteCharaCallback -= OnDeleteCharacter;
		}
	}

	private void FixedUpdate()
	{
		// Only iconPool is walked here, so player icons keep the visibility that SetIcon gave
		// them.
		foreach (var icon in iconPool)
		{
			if (icon == null ||
				icon.IsEmpty ||
				icon.TargetObject == null)
			{
				continue;
			}

			icon.UpdateInsideOthersVision(iconPool, playerIconPool);
		}
	}

	private void SetMapID(int mapid)
	{
		minimap.SetMapID(mapid);
	}

	public void AttachIcon(BattleData battleData)
	{
		if (battleData == null)
		{
			return;
		}

		// Attaching the same character twice does nothing.
		if (GetIcon(battleData) != null)
		{
			return;
		}

		var spriteName = GetIconSpriteName(battleData);
		// Characters with no sprite name, such as a mob without a map icon, get no icon.
		if (string.IsNullOrEmpty(spriteName))
		{
			return;
		}

		var emptyIcon = GetEmptyIcon(battleData);
		emptyIcon.SetIcon(battleData, spriteName);
		emptyIcon.gameObject.SetActive(true);
	}

	public void DetachIcon(BattleData battleData)
	{
		var icon = GetIcon(battleData);
		if (icon == null)
		{
			return;
		}

		// Clear unbinds the target. Deactivating the object makes IsEmpty true, which returns the
		// icon to its pool.
		icon.Clear();
		icon.gameObject.SetActive(false);
	}

	private PvPMiniMapIcon GetIcon(BattleData battleData)
	{
		// This test matches the one in GetEmptyIcon, so an icon is always looked up in the pool it
		// was taken from.
		if (CharaManager.IsMyTeammate(battleData.TeamId) &&
			battleData.IsPlayer)
		{
			return playerIconPool.Find(icon => icon.TargetObject == battleData.gameObject);
		}
		return iconPool.Find(icon => icon.TargetObject == battleData.gameObject);
	}

	private string GetIconSpriteName(BattleData battleData)
	{
		// The prefix follows the team: left team "blue_", right team "red_", otherwise "neutral_".
		// For example, a left-team teammate player in slot 0 gets "blue_player001", and any other
		// character gets prefix plus "point01".
		var spritePrefix = "neutral_";
		if (battleData.TeamId == MonoInstance<BattleScene>.GetInstance().LeftTeamInfo.teamid)
		{
			spritePrefix = "blue_";
		}
		else if (battleData.TeamId == MonoInstance<BattleScene>.GetInstance().RightTeamInfo.teamid)
		{
			spritePrefix = "red_";
		}

		if (battleData.IsMob)
		{
			var mobData = MobTableHelper.GetMobData(battleData.MobID);
			if (mobData == null ||
				string.IsNullOrEmpty(mobData.mapIcon))
			{
				return null;
			}

			return spritePrefix + mobData.mapIcon;
		}

		if (CharaManager.IsMyTeammate(battleData.TeamId) &&
			battleData.IsPlayer)
		{
			var playerBattleData = battleData as PlayerBattleData;
			// Slot numbers are shown from one and padded to three digits.
			return string.Format("{0}player{1:d3}", spritePrefix, playerBattleData.PlayerInformation.slotno + 1);
		}

		return spritePrefix + "point01";
	}

	private PvPMiniMapIcon CreateIcon()
	{
		// New icons are bound to the minimap, placed under iconRoot with an identity local
		// transform, and left inactive so they count as free.
		var icon = Instantiate(iconPrefab) as PvPMiniMapIcon;
		icon.Setup(minimap);
		icon.transform.parent = iconRoot.transform;
		icon.transform.localPosition = Vector3.zero;
		icon.transform.localRotation = Quaternion.identity;
		icon.transform.localScale = Vector3.one;
		icon.gameObject.SetActive(false);
		iconPool.Add(icon);
		return icon;
	}

	private PvPMiniMapPlayerIcon CreatePlayerIcon()
	{
		var icon = Instantiate(playerIconPrefab) as PvPMiniMapPlayerIcon;
		icon.Setup(minimap);
		icon.transform.parent = iconRoot.transform;
		icon.transform.localPosition = Vector3.zero;
		icon.transform.localRotation = Quaternion.identity;
		icon.transform.localScale = Vector3.one;
		icon.gameObject.SetActive(false);
		playerIconPool.Add(icon);
		return icon;
	}

	private PvPMiniMapIcon GetEmptyIcon(BattleData battleData)
	{
		if (CharaManager.IsMyTeammate(battleData.TeamId) &&
			battleData.IsPlayer)
		{
			return GetEmptyPlayerIcon();
		}
		return GetEmptyIcon();
	}

	private PvPMiniMapIcon GetEmptyIcon()
	{
		var icon = iconPool.Find(obj => obj.IsEmpty);
		if (icon != null)
		{
			return icon;
		}

		// If no icon is free, five more are created. The last one is returned and the other four
		// stay free.
		for (int i = 0; i < 5; i++)
		{
			icon = CreateIcon();
		}

		return icon;
	}

	private PvPMiniMapPlayerIcon GetEmptyPlayerIcon()
	{
		var icon = playerIconPool.Find(obj => obj.IsEmpty);
		if (icon != null)
		{
			return icon;
		}

		for (int i = 0; i < 5; i++)
		{
			icon = CreatePlayerIcon();
		}

		return icon;
	}

	private void OnNotifyCreateCharacter(BattleData battleData, bool isSelf, bool isPartyMember, bool isEnemy)
	{
		AttachIcon(battleData);
	}

	private void OnDeleteCharacter(BattleData battleData)
	{
		DetachIcon(battleData);
	}

	private void OnNotifyReceiveChat(PlayerBattleData speaker, string message)
	{
		// Only teammate players hold player icons, so chat from anyone else shows nothing.
		var icon = playerIconPool.Find(obj => obj.TargetObject == speaker.gameObject);
		if (icon != null)
		{
			icon.OnReceiveChat();
		}
	}
}
