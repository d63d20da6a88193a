/// <summary>
/// Compile-time string constants for the game's Google Play Games identifiers: sixteen in all,
/// fifteen achievements named by a meters or points threshold and one points leaderboard. Callers
/// pass these constants instead of typing literals. Because they are const, each value is copied
/// into the calling code at compile time, so changing one here needs those callers rebuilt.
/// </summary>
public static class GPGSIds
{
	public const string achievement_60000_meters = "ACHIEVEMENT_ID_60000_METERS";
	public const string achievement_20000_meters = "ACHIEVEMENT_ID_20000_METERS";
	public const string achievement_100000_pionts = "ACHIEVEMENT_ID_100000_PIONTS";
	public const string achievement_200000_meters = "ACHIEVEMENT_ID_200000_METERS";
	public const string achievement_30000_meters = "ACHIEVEMENT_ID_30000_METERS";
	public const string achievement_100000_points = "ACHIEVEMENT_ID_100000_POINTS";
	public const string achievement_80000_meters = "ACHIEVEMENT_ID_80000_METERS";
	public const string achievement_40000_meters = "ACHIEVEMENT_ID_40000_METERS";
	public const string achievement_15000_meters = "ACHIEVEMENT_ID_15000_METERS";
	public const string achievement_300_meters = "ACHIEVEMENT_ID_300_METERS";
	public const string achievement_150000_meters = "ACHIEVEMENT_ID_150000_METERS";
	public const string leaderboard_highest_points = "LEADERBOARD_ID_HIGHEST_POINTS";
	public const string achievement_100000_meters = "ACHIEVEMENT_ID_100000_METERS";
	public const string achievement_5000_meters = "ACHIEVEMENT_ID_5000_METERS";
	public const string achievement_1000000_points = "ACHIEVEMENT_ID_1000000_POINTS";
	public const string achievement_10000_meters = "ACHIEVEMENT_ID_10000_METERS";
}
