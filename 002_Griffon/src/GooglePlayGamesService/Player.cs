namespace GooglePlayGamesService {
    /// <summary>
    /// The signed-in Google Play Games player.
    /// </summary>
    public class Player {
    }
}
