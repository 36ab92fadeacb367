/*
 * Holds inspector-set values for previewing result screens: experience before and gained, match
 * and guild battle flags, item overflow, room rank, campaign, job, reward limits, a quest code and
 * objects to hide.
 */
using UnityEngine;

using Solleren.Griffon.Network;



public class _ResultUITestScene : MonoBehaviour {

    // デバッグ用追加情報.
    [SerializeField]
    private int     BeforeExp;
    [SerializeField]
    private int     GettingExp;

    /// <summary>
    /// Picks the screen from CheckUI. With no initializer, it defaults to QuestResult_All, the
    /// first value.
    /// </summary>
    [SerializeField]
	private CheckUI CheckUIMode;
	[SerializeField]
	private bool IsMatchWin;

	[SerializeField]
	private bool IsGuildBattle;
	[SerializeField]
	private bool IsItemOverflow;
	
	[SerializeField]
	private GameObject[] HideObjects;
	
	[SerializeField]
	private int roomRank;
	
	[SerializeField]
	private CAMPAIGN_TYPE campaignType;
	
	[SerializeField]
	private JOB Job = JOB.FIGHTER;
    
	[SerializeField]
	private int TreasureMax = 10;
	[SerializeField]
	private int BountyMax = 4;
	
	[SerializeField]
	private int questCode = 1200011;

	// 確認用UI.
	public enum CheckUI
	{
		QuestResult_All,					// クエストリザルト全体表示.
		QuestResult_Treasure,				// クエストリザルト宝箱表示.
		QuestResult_UnlockQuest,			// クエストリザルト解放クエスト表示.
		
		PvPResult_All,						// Pvpリザルト全体表示.
		PvPResult_Treasure,					// Pvpリザルト宝箱表示.
		PvPStandby_Round,					// Pvp星表示.
        PvPMatch_Result,                    // Pvp勝負結果表示.
        PvPResult_QuickScore,
	};
	
}
