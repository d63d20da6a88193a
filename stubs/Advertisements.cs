// Stand-in for the Unity Ads package (UnityEngine.Advertisements): the declarations that the
// scripts name. No ad is shown; the native ad side is reached through the Android bridge.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }
}
