using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats {
	/// <summary>
	/// <para>Interface for Google Play game statistics.</para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/games/stats/Stats
	/// </java-name>
	public interface Stats {
		
		/// <java-name>
		/// loadPlayerStats
		/// </java-name>
		global::Com.Google.Android.Gms.Common.Api.PendingResult<Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResult> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
		
	}
	
}
