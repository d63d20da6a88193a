using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats {
	/// <summary>
	/// <para>The result of a call to Stats#loadPlayerStats.</para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/games/stats/Stats$LoadPlayerStatsResult
	/// </java-name>
	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result {
		
		/// <java-name>
		/// getPlayerStats
		/// </java-name>
		PlayerStats getPlayerStats();
		
	}
	
}
