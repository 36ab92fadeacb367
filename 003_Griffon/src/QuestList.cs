/*
 * Extends the base quest list window with the area's icon, completion gauge and attribute display.
 * Build runs the base build to its end, then fills these from the area currently set in
 * QuestManager. NPC battle areas hide the attribute section.
 */
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using Griffon;
using Griffon.Models;
using UnityEngine;

public class QuestList : QuestListBase
{
	[SerializeField]
	private UIQuestAreaIcon areaIcon;

	[SerializeField]
	private UIBarGauge completeGauge;

	[SerializeField]
	private GameObject collectAttributes;

	[SerializeField]
	private UISprite attributeSprite = null;

	[SerializeField]
	private UILineUp antiAttributeLineup = null;

	[SerializeField]
	private GameObject[] antiAttributeIcons = new GameObject[ 7 ];

	protected override IEnumerator Build()
	{
		var func = base.Build();

		// Steps the base enumerator by hand, waiting one frame per step instead of yielding the
		// values it returns.
		while ( func.MoveNext() ) {
			yield return 0;
		}

		var areaId = SingletonClass<QuestManager>.GetInstance().AreaId;
		var areaParam = QuestAreaParamManager.FindAreaParam( areaId );

		areaIcon.SetAreaIcon( areaParam );

		completeGauge.NowValue = QuestAreaParamManager.GetCompleteRate( areaParam );
		// Max of 100 makes the completion rate read as a percentage.
		completeGauge.MaxValue = 100;
		if ( areaParam.masterData.isNpcBattleQuest ) {
			collectAttributes.SetActive( false );
		} else {
			collectAttributes.SetActive( true );

			SetAttribute( areaParam.masterData.attribute, attributeSprite );

			SetAntiAttributes( areaParam.masterData.attribute );
		}
		yield break;
	}

	/// <summary>
	/// 属性情報を設定
	/// </summary>
	/// <param name="attr"></param>
	/// <param name="sprite"></param>
	private void SetAttribute( Solleren.Griffon.Network.ATTRIBUTE attr, UISprite sprite )
	{
		sprite.spriteName = Game.NewResources.ResourcesManager.GetAttributeSpriteName( attr );
	}

	/// <summary>
	/// 苦手属性情報を設定
	/// </summary>
	/// <param name="areaAttribute"></param>
	private void SetAntiAttributes( Solleren.Griffon.Network.ATTRIBUTE areaAttribute )
	{
		var db = DatabaseAsset.GetInstance();

		// Checks attribute indexes 0 to 6, one per icon slot; empty slots are skipped, each icon
		// shows only when that attribute is weak against the area's, and the lineup is
		// repositioned afterwards.
		for ( int i = 0; i < 7; i++ ) {
			if ( null == antiAttributeIcons[ i ] ) {
				continue;
			}

			//敵の属性(i)が、areaAttribute属性に対して苦手かどうかを取得する
			var active = db.IsWeakAttribute( i , (int)areaAttribute );
			antiAttributeIcons[ i ].SetActive( active );
		}
		antiAttributeLineup.Reposition();
	}
}
