/*
 * Plays an experience gain as a level-up gauge animation, one entry of the level-up list at a
 * time. After each entry that crosses a level, it opens a bounty popup for every equipment and
 * stacked reward in that entry and waits for each popup to close. PlayPointRendition starts the
 * coroutine, and IsPlaying blocks a second start while it runs. OnSkip cuts the current gauge
 * short, sets the gauge to the last entry's end value, and then shows the remaining popups.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Griffon.Models;
using GriffonData;

public class UICampaignBountyPointRendition : GriffonBehaviour{
	[SerializeField] LevelUpGauge levelupGauge	= null;
	[SerializeField] UILabel	  expLabel		= null;

	public bool IsPlaying { get; private set; }

	private bool requestSkip = false;


	public void Close()
	{
		if( IsPlaying ) {
			UICampaignBountyItem.CloseWindow();
		}
	}

	public void PlayPointRendition( List<ResultBaseModel.LevelupData> levelupDataList )
	{
		// The flag is cleared before the IsPlaying check, so a call made during playback drops a
		// pending skip request.
		requestSkip = false;
		if( IsPlaying ) {
			return;
		}

		StartCoroutine( UpdateSurplusExp( levelupDataList ) );
	}

	IEnumerator UpdateSurplusExp( List<ResultBaseModel.LevelupData> levelupDataList )
	{
		IsPlaying = true;

		// Starts at Count, so a skip raised only after the loop has finished shows no further
		// popups in the skip branch.
		int nowIndex = levelupDataList.Count;

		bool isLevelup = false;
		int listMax = levelupDataList.Count;
		for( int i = 0; i < listMax; i++ ) {
			ResultBaseModel.LevelupData data = levelupDataList[i];

			isLevelup = false;

			// The callback only sets isLevelup, which is read once the gauge finishes to decide
			// whether this entry's popups are shown.
			levelupGauge.StartGaugeAnimation( () =>
			{
				isLevelup = true;
			}, data.BeginValue, data.EndValue, data.MaxValue );

			while( !levelupGauge.IsGaugeAnimationDone() && !requestSkip ) {
				// Shows the experience left in the gauge, MaxRange minus Now, with each value
				// truncated to int. For example, 100 and 37.6 give 100 - 37 = 63.
				expLabel.text = ((int)levelupGauge.MaxRange - (int)levelupGauge.Now).ToString();
				yield return null;
			}

			if( requestSkip ) {
				nowIndex = i;
				break;
			}

			expLabel.text = ((int)levelupGauge.MaxRange - (int)levelupGauge.Now).ToString();

			if( isLevelup ) {
				IEnumerator waitLevelup = WaitLevelupWindow( data );
				// Stepping the nested enumerator by hand turns each of its yields into one frame
				// of this coroutine.
				while( waitLevelup.MoveNext() ) {
					yield return null;
				}
			}
		}

		if( requestSkip ) {
			ResultBaseModel.LevelupData lastData = levelupDataList[listMax - 1];
			expLabel.text = ((int)(lastData.MaxValue - lastData.EndValue)).ToString();
			levelupGauge.SetNowGauge( lastData.EndValue, lastData.MaxValue );

			// Shows popups for the entries from the interrupted one up to, but not including, the
			// last entry, whether or not each entry levelled up.
			for( int i = nowIndex; i < listMax; i++ ) {
				if( i != (listMax - 1) ) {
					ResultBaseModel.LevelupData data = levelupDataList[i];

					IEnumerator waitLevelup = WaitLevelupWindow( data );
					while( waitLevelup.MoveNext() ) {
						yield return null;
					}
				}
			}
		}

		IsPlaying = false;
	}

	IEnumerator WaitLevelupWindow( ResultBaseModel.LevelupData data )
	{
		string questAreaName = GetCampaignName();

		foreach( ResultBaseModel.ResultItem item in data.EquipBounty ) {
			UICampaignBountyItem window = null;
			UICampaignBountyItem.OpenWindow( wnd =>
			{
				window = wnd;
			} );

			// OpenWindow gives the instance only through its callback, so this waits frame by
			// frame until the callback has assigned it.
			while( window == null ) {
				yield return null;
			}

			window.Open( questAreaName, item.EquipmentItemData.item_id );
			while( window.IsOpen() ) {
				yield return null;
			}
		}

		foreach( ResultBaseModel.ResultItem item in data.StackBounty ) {
			UICampaignBountyItem window = null;
			UICampaignBountyItem.OpenWindow( wnd =>
			{
				window = wnd;
			} );

			while( window == null ) {
				yield return null;
			}

			window.Open( questAreaName, item.StackedItemData.id, (uint)item.Value );
			while( window.IsOpen() ) {
				yield return null;
			}
		}
	}

	string GetCampaignName()
	{
		// The popup text uses the area name of the current room's master quest. If either table
		// lookup fails, an error is logged and an empty string is returned.
		Griffon.Models.RoomInfoModel roomInfo = Griffon.Models.UserInfoModel.Get().WebRoomInfo;

		QuestTableItem questInfo = QuestTableHelper.GetQuestInfo( roomInfo.MasterQuestId );
		if( questInfo == null ) {
			Logger.Error( "QuestInfo not found " );
			return string.Empty;
		}

		QuestAreaLocationData areaData = QuestAreaLocationTableHelper.GetQuestAreaLocationData( questInfo.areaId );
		if( areaData == null || string.IsNullOrEmpty( areaData.name ) ) {
			Logger.Error( "QuestAreaLocation not found " );
			return string.Empty;
		}

		return areaData.name;
	}

	public void OnSkip()
	{
		requestSkip = true;
	}
}
