using System;
using System.Collections.Generic;

namespace GooglePlayGamesService {
    public static class Achievements {
        /// <summary>
        /// These strings are replaced by the real console IDs; calls using them as they are will
        /// not match an achievement.
        /// </summary>
        public const string JOIN_GUILD = "YOUR_ACHIEVEMENT_ID_JOIN_GUILD";
        public const string CRYSTAL_SYNTHESIS = "YOUR_ACHIEVEMENT_ID_CRYSTAL_SYNTHESIS";
        public const string FIRST_BOSS = "YOUR_ACHIEVEMENT_ID_FIRST_BOSS";
        public const string JOIN_MATCH = "YOUR_ACHIEVEMENT_ID_JOIN_MATCH";
        public const string JOB_CHANGE = "YOUR_ACHIEVEMENT_ID_JOB_CHANGE";
    }
    
    public static class Leaderboards {
        /// <summary>
        /// The same holds for the leaderboard IDs, which SubmitScore takes as leaderboardId.
        /// </summary>
        public const string COMBAT_POWER_RANK = "YOUR_LEADERBOARD_ID_COMBAT_POWER_RANK";
        public const string CHAMPIONS_RANK = "YOUR_LEADERBOARD_ID_CHAMPIONS_RANK";
    }

    public interface IPlayGamesClient {
        /// <summary>
        /// The string argument is passed through from the sign-in result.
        /// </summary>
        event Action<string> SignInSucceeded;

        event Action<string> SignInFailed;

        bool IsSupported();

        bool IsConnecting();

        bool IsSignedIn();

        void BeginUserInitiatedSignIn();
        
        /// <summary>
        /// Signs out the current user.
        /// </summary>
        void SignOut();
        
        /// <summary>
        /// Unlocks an achievement.
        /// </summary>
        void UnlockAchievement(string id);

        /// <summary>
        /// Unlocks achievements.
        /// Each key is an achievement id and each value tells whether that achievement is unlocked.
        /// </summary>
        void UnlockAchievements(Dictionary<string, Func<bool>> achievements);
        
        /// <summary>
        /// Score is a long, so large combat power values fit.
        /// </summary>
        void SubmitScore(string leaderboardId, long score);
        
        void ShowLeaderboards();
        
        void ShowAchievements();

        Player CurrentPlayer();
    }
}
