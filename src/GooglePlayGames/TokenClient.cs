/*
 * Internal account token interface: email read directly or by callback with a status code, access
 * and ID tokens, and a rationale string.
 */
using GooglePlayGames.BasicApi;

using System;

namespace GooglePlayGames
{
    internal interface TokenClient
    {
        String GetEmail();

        void GetEmail(Action<CommonStatusCodes, String> callback);

        String GetAccessToken();

        void GetIdToken(String serverClientId, Action<string> idTokenCallback);

        void SetRationale(String rationale);
    }
}
