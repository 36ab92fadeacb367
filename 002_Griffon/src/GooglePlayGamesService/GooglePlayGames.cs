using System;
using System.Collections.Generic;

namespace GooglePlayGamesService {
    /// <summary>
    /// Plain stand-in for the Google Play Games sign-in service (not rebuilt here): it is not
    /// supported off a device, so nobody signs in and every request is dropped.
    /// </summary>
    public class GooglePlayGames : IPlayGamesClient {
        static readonly GooglePlayGames instance = new GooglePlayGames();

        public static IPlayGamesClient getInstance() { return instance; }

        public event Action<string> SignInSucceeded = s => { };
        public event Action<string> SignInFailed = s => { };

        public bool IsSupported() { return false; }
        public bool IsConnecting() { return false; }
        public bool IsSignedIn() { return false; }
        public void BeginUserInitiatedSignIn() { SignInFailed("not supported"); }
        public void SignOut() { }
        public void UnlockAchievement(string id) { }
        public void UnlockAchievements(Dictionary<string, Func<bool>> achievements) { }
        public void SubmitScore(string leaderboardId, long score) { }
        public void ShowLeaderboards() { }
        public void ShowAchievements() { }
        public Player CurrentPlayer() { return null; }
    }
}
