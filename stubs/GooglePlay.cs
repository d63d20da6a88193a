// Stand-in for the Google Play Games plugin and Play services types that the plugin files under
// src/ name but do not hold: bare declarations, since nothing in the game calls them.
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }
    public enum ResponseStatus { }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public interface PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
}

namespace google.service.game
{
    public class GoogleGame { }
}
