namespace Com.Google.Android.Gms.Common.Api {
	/// <summary>
	/// <para>Provides Status about a Google Play services API call.</para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/common/api/Result
	/// </java-name>
    public interface Result {
		
		/// <java-name>
		/// getStatus
		/// </java-name>
		Status getStatus();
		
	}
	
}
