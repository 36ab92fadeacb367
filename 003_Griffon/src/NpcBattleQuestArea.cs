/*
 * Lists every area flagged for NPC battle quests as an AreaLocation under itemRoot, builds them
 * once in Start and then resets the scroll panel to its start. Open and Close wrap the base window
 * behaviour with enter and exit events.
 */
using UnityEngine;
using System.Collections.Generic;
using GriffonData;
using Solleren.Griffon.Quest;
using Game.NewResources;
using Solleren.Griffon;
using Solleren.Griffon.Network;

/// <summary>
/// NPCバトル・フレンド戦から起動する冒険エリア選択画面
/// </summary>
public class NpcBattleQuestArea : WindowBase
{
	[SerializeField]
	GameObject itemRoot;

	[SerializeField]
	GameObject itemPrefab;

	[SerializeField]
	UIDraggablePanel panel;


	void Start( )
	{
		List<QuestAreaLocationData> areas = GetAreas();

		// 画面構築
		foreach ( var area in areas )
		{
			AreaLocation item = UIUtility.InstantiateGetComponent<AreaLocation>( itemRoot, itemPrefab );
			item.Build( area.id );
		}
		
		// 先頭に移動
		UIUtility.ResetPanelPosition( panel.panel );
	}

	public override void Open( )
	{
		base.Open( );

		EventTriggerExtensions.Event_Vs_Enter_NpcBattle( new EventTrigger( ) );
	}

	public override void Close( )
	{
		base.Close( );

		EventTriggerExtensions.Event_Vs_Exit_NpcBattle( new EventTrigger( ) );
	}

	List<QuestAreaLocationData> GetAreas()
	{
		// FindAll returns a new list. When no area is flagged the list is empty and no items are
		// built.
		List<QuestAreaLocationData> areas = DatabaseAsset.GetInstance().Database.QuestAreaLocationTable.FindAll(
			(QuestAreaLocationData area) => { return area.isNpcBattleQuest; });

		return areas;
	}

	void OnClickBack()
	{
		QuestScene.CancelQuestScene();
	}
}
