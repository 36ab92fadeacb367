/*
 * Shows the remaining guild combo chain time and chain rate on the quest screen while enabled. A
 * named coroutine asks CampaignQuestRankingModel each second for the ranking of the guild quest
 * area in progress. The model's OnChange event, subscribed in OnEnable and removed in OnDisable
 * and OnDestroy, then updates the labels and animations.
 */
using System.Collections;
using Solleren.Griffon.Network;
using Griffon.Models;
using GriffonData;
using UnityEngine;

/// <summary>
/// クエスト画面でコンボタイム表示
/// </summary>
public class QuestCampaignComboRestTime : WindowBase
{
	private const int HalfRate = 50;
	private const int MaxRate = 100;
	/// <summary>
	/// The coroutine is started and stopped by this name, since StopCoroutine(string) only stops
	/// coroutines started by name.
	/// </summary>
	private const string PollingCoroutineName = "PollingCampainComboRestTime";

	[SerializeField]
    GameObject timeParentObject;

	[SerializeField]
	UILabel timeLabel;

	[SerializeField]
	UILabel rateLabel;

	[SerializeField]
	Animation loopAnim;

	[SerializeField]
	Animation scaleAnim;

	[SerializeField]
	private Color underHalfColor = new Color( 1.0f, 1.0f, 1.0f );

	[SerializeField]
	private Color overHalfColor = new Color( 0.7764706f, 0.11372549f, 0.0f );

	int prevRate = 0;

	private void OnDestroy()
	{
		StopCoroutine( PollingCoroutineName );
		CampaignQuestRankingModel.Get().OnChange -= OnUpdateCampaignRanking;
	}

	private void OnEnable()
	{
		// Reset so the first rate after enabling counts as a change, unless that rate is 0.
		prevRate = 0;
		CampaignQuestRankingModel.Get().OnChange += OnUpdateCampaignRanking;
		timeParentObject.SetActive( false );
		StartCoroutine( PollingCoroutineName );
	}

	protected override void OnDisable()
	{
		CampaignQuestRankingModel.Get().OnChange -= OnUpdateCampaignRanking;
		StopCoroutine( PollingCoroutineName );
		base.OnDisable();
	}

	private IEnumerator PollingCampainComboRestTime()
	{
		// Players outside a guild get no polling, so the time display stays hidden.
		if (!UserInfoModel.Get().IsJoinedGuild()) {
			yield break;
		}

		QuestAreaLocationData data = null;

		while ( true ) {
			data = QuestAreaParamManager.FindDuringGuildQuestArea();
			if ( data != null ) {
				CampaignQuestRankingModel.Get().RequestRanking( data.campaignCode, null );
			}
			yield return new WaitForSeconds( 1.0f );
		}
	}

	private void OnUpdateCampaignRanking( CampaignQuestRankingModel model )
	{
		if ( model.Info.IsChainExpired ) {
			timeParentObject.SetActive( false );
			return;
		}
		timeParentObject.SetActive( true );
		var chainRestTime = model.Info.ChainRestTime;

		// Minutes are truncated totals and can pass 59: 1 h 2 min 5 s shows 62 and 5.
		int totalMinutes = ( int )chainRestTime.TotalMinutes;

		var message = string.Format( StringTableHelper.GetStringData( 65, 17 ), totalMinutes, chainRestTime.Seconds );
		timeLabel.text = message;

		SetRate( model.Info.chainRate );
	}

	private void SetRate( int rate )
	{
		rateLabel.text = string.Format( StringTableHelper.GetStringData( 65, 5 ), rate );
		rateLabel.color = (rate < HalfRate) ? this.underHalfColor : this.overHalfColor;
		// The colour switches at 50 on every update, but animations react only to a changed rate:
		// 100 or more restarts both animations, anything lower stops the scale animation and
		// resets its scale to 1.
		if ( prevRate != rate ) {
			if ( rate >= MaxRate ) {
				loopAnim.Rewind();
				loopAnim.Play();
				scaleAnim.Rewind();
				scaleAnim.Play();
			} else {
				scaleAnim.Stop();
				scaleAnim.gameObject.transform.localScale = Vector3.one;
			}
			prevRate = rate;
		}
	}
}
