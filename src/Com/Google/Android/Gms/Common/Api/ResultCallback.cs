namespace Com.Google.Android.Gms.Common.Api {
	/// <summary>
	/// <para>Handles the result of a pending API call.</para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/common/api/ResultCallback
	/// </java-name>
	public interface ResultCallback<R> where R : Result {
		
		/// <java-name>
		/// onResult
		/// </java-name>
		void onResult(R arg_Result_1);
	}
	
}
