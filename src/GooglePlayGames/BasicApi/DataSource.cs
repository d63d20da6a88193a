namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Indicates where data should be loaded from. Local cache data is fetched quickly but may be stale.
    /// Network data is fetched more slowly but will be fresh.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from the local cache, falling back to the network. 
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Only fetch data from the network.
        /// </summary>
        ReadNetworkOnly = 1,
    }
}
