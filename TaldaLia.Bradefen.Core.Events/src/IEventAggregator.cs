using System;

namespace TaldaLia.Bradefen.Core.Events
{
    /// <summary>
    /// Subscribe returns a token whose disposal removes that one subscription. Publish runs
    /// matching handlers on the caller's thread before returning. PublishFireAndForget returns at
    /// once, and delivery happens later on a background thread in enqueue order.
    /// </summary>
    public interface IEventAggregator
    {
        /// <summary>
        ///     Subscribe an object that handles messages.
        /// </summary>
        /// <param name="method">Lambda expression that should be called when the event is published.</param>
        /// <typeparam name="TEvent">The event type to listen to.</typeparam>
        IDisposable Subscribe<TEvent>(Action<TEvent> method);

        /// <summary>
        ///     Unsubscribing an event lister previously subscribed.
        ///     Note: That you should pass the same action instance to this method, that you did pass for subscribing.
        /// </summary>
        /// <param name="method">Lambda expression that should no longer be called.</param>
        /// <typeparam name="TEvent">The event type to listen to.</typeparam>
        void Unsubscribe<TEvent>(Action<TEvent> method);

        /// <summary>
        ///     Publishes messages to the handlers which are subscribed.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <remarks>
        ///     This uses the standard implementation where objects are called synchronously in sequence.
        /// </remarks>
        void Publish(object message);

        /// <summary>
        ///     Publish messages to the handlers asynchronously by putting the message at the end of a backlog.
        ///     The backlog is processed in a saparate thread and messages are processed in the same order that they were added to the backlog.
        /// </summary>
        /// <param name="message">The message object.</param>
        void PublishFireAndForget(object message);
    }
}
