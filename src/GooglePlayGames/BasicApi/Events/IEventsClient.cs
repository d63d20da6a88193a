using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Client for accessing events.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Loads information about all visible events defined for this application and all (visible) achievements
        /// that are a part of those events.
        /// </summary>
        /// <param name="source">Source.</param>
        /// <param name="callback">Callback.</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Loads information about a single event by ID.
        /// </summary>
        /// <param name="source">Source.</param>
        /// <param name="callback">Callback.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments an event, passing in the number of steps to increment by.
        /// The value passed in will override any automatic detection of events. 
        /// </summary>
        /// <param name="eventId">Event Identifier.</param>
        /// <param name="stepsToIncrement">Steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
