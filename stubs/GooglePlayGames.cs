// Stand-in for Google Play Games (sign-in and leaderboards), a service not rebuilt here: boards are
// not shown, only remembered, with the best score that Social keeps for them.
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();

        public string shownLeaderboard;
        public long shownScore;

        /// <summary>Social is already the stand-in's own sign-in, so there is nothing to switch.</summary>
        public static void Activate()
        {
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            shownLeaderboard = leaderboardId;
            Social.bestScores.TryGetValue(leaderboardId, out shownScore);
            Debug.Log("Leaderboard " + leaderboardId + ": " + shownScore);
        }
    }
}
