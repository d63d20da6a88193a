namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Visibility controls of event.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// The event is not in any sorted list in the UI. When new events are created, they start off with this visibility state.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// The event appears in the list of sorted events.
        /// </summary>
        Revealed = 2
    }
}
