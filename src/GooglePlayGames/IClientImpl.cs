/*
 * Internal platform hooks: create a token client per player, fetch player stats through a native
 * API client pointer with a status callback, build platform configuration.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

using System;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        TokenClient CreateTokenClient(string playerId, bool reset);

        void GetPlayerStats(IntPtr apiClientPtr,
                      Action<CommonStatusCodes, PlayerStats> callback);

        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
    }
}
