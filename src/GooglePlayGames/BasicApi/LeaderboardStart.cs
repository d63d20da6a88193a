/*
 * Where a leaderboard listing starts; numbered from 1, so 0 names neither.
 */
namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2,
    }
}
