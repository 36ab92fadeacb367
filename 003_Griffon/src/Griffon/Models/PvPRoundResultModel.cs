/*
 * Holds the result of one PvP round: its number, how it ended, the winning team, its start time
 * and whether another round follows. It also holds the team score tables, which the base class
 * builds from the members' results.
 */
using Griffon.mission_protocol;

namespace Griffon.Models
{
    public class PvPRoundResultModel : PvPRoundScoreModelBase
    {
        public static PvPRoundResultModel Myself
        {
            get { return Database.GetInstance().GetModel<PvPRoundResultModel>("PvPRoundResultModel"); }
        }

        public int ResultRound { get; private set; }
        public enum_round_resulttype ResultType { get; private set; }
        public bool IsNextRound { get; private set; }
        public ulong RoundStartTime { get; private set; }
        public uint WinTeamID { get; private set; }

        private const int PvPPartyMax = 4;

        public PvPRoundResultModel()
            : base()
        {
        }

        public void Setup(int resultRound, int roundEndType, uint winTeamID, ulong roundStartTime, bool isNextRound, round_result_character[] result)
        {
            ResultRound  = resultRound;
            ResultType   = (enum_round_resulttype)(roundEndType);
            RoundStartTime = roundStartTime;
            IsNextRound = isNextRound;
            WinTeamID = winTeamID;
            // Runs last, rebuilds both teams from scratch and does not notify listeners by itself.
            _setupScore(result);
        }
    }
}
