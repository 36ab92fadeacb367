/*
 * Keeps the live PvP round score tables up to date from two server messages: the round score
 * reply, and the team battle point update, which also carries player scores. Both messages rebuild
 * the tables through the base class's _setupScore. Request asks the server for the scores, and the
 * reply arrives through the same handler.
 */
using Griffon.mission_protocol;

namespace Griffon.Models
{
    public class PvPRoundScoreModel : PvPRoundScoreModelBase
    {
        public static PvPRoundScoreModel Get
        {
            get {return Database.GetInstance().GetModel<PvPRoundScoreModel>("PvPRoundScoreModel");}
        }

        public PvPRoundScoreModel()
            : base()
        {
            NetworkManager.ReceiverCL((receiver) =>
            {
                receiver.update_team_battlepoint += OnRecvUpdateBattlePoint;
            });
            NetworkManager.ReceiverCL((receiver) =>
            {
                receiver.response_round_score += OnRecvRoundScore;
            });
        }

        public override void Dispose()
        {
            NetworkManager.ReceiverCL((receiver)=>
                {receiver.response_round_score -= OnRecvRoundScore;}
            );
            NetworkManager.ReceiverCL((receiver)=>
                {receiver.update_team_battlepoint -= OnRecvUpdateBattlePoint;}
            );
        }

        /// <summary>
        /// True only when neither team has any member.
        /// </summary>
        public bool IsEmpty()
        {
            return TeamSelf.IsEmpty() && TeamEnemy.IsEmpty();
        }

        private void OnRecvUpdateBattlePoint(teampoint_struct[] points, round_result_character[] playerscore)
        {
            // Only the player scores are used; the team points are ignored here.
            OnRecvRoundScore(playerscore);
        }

        private void OnRecvRoundScore(round_result_character[] scores)
        {
            this._setupScore(scores);
            this.Refresh();
        }

        public override void Request()
        {
            NetworkManager.SenderCL((obj)=>
            {
                obj.request_round_score(0);
            });
        }
    }
}
