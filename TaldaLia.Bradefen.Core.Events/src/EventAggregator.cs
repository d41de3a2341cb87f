using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

using System.Threading;
using System.Threading.Tasks;

namespace TaldaLia.Bradefen.Core.Events
{
    /// <summary>
    ///     This is a simple and super fast in-memory messaging library.
    ///     It supports subscribing to messages and publishing messages to the subscribers.
    ///     Subscribers pass a method handling the event type to the Subscribe function of the EventAggregator.
    ///     Publishers just have to get access to the EventAggregator and call one of the publish functions with the message itself.
    /// </summary>
    public class EventAggregator : IEventAggregator, IDisposable
    {
        /// <summary>
        /// Keyed by a fresh Guid per subscription, so the same delegate can be subscribed more than
        /// once and each token removes only its own entry.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, Handler> _handlers;
        private readonly CancellationTokenSource _backgroundTaskCancellationTokenSource;
        private readonly ConcurrentQueue<object> _backgroundQueue;
        private readonly AutoResetEvent _backgroundSignaler;

        public EventAggregator()
        {
           _handlers = new ConcurrentDictionary<Guid, Handler>();
           _backgroundTaskCancellationTokenSource = new CancellationTokenSource();
           _backgroundQueue = new ConcurrentQueue<object>();
           _backgroundSignaler = new AutoResetEvent(false);

           // LongRunning asks for a dedicated thread, since the loop only returns after Dispose
           // cancels it.
           Task.Factory.StartNew(BackgroundPublish, _backgroundTaskCancellationTokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Current);
        }

        /// <summary>
        ///     Subscribe an object that handles messages.
        /// </summary>
        /// <param name="method">Lambda expression that should be called when the event is published.</param>
        /// <typeparam name="TEvent">The event type to listen to.</typeparam>
        public IDisposable Subscribe<TEvent>(Action<TEvent> method)
        {
            EnsureIsValidMethodForSubscription(method);

           var guid = Guid.NewGuid();
           var handler = new Handler(method.Target, method.Method, typeof(TEvent));

           _handlers.TryAdd(guid, handler);

            // Removing by Guid means disposing the token twice is harmless; the second TryRemove
            // finds nothing.
            return new DisposableAction(() =>
            {
                Handler item;
                _handlers.TryRemove(guid, out item);
            });
        }

        /// <summary>
        ///     Unsubscribing an event lister previously subscribed.
        ///     Note: That you should pass the same action instance to this method, that you did pass for subscribing.
        /// </summary>
        /// <param name="method">Lambda expression that should no longer be called.</param>
        /// <typeparam name="TEvent">The event type to listen to.</typeparam>
        public void Unsubscribe<TEvent>(Action<TEvent> method)
        {
            EnsureIsValidMethodForSubscription(method);

            var handler = new Handler(method.Target, method.Method, typeof(TEvent));
            // Matches on the target's saved hash code, method and event type over a snapshot. Only
            // the first match is removed, so a delegate subscribed twice needs two calls. When
            // nothing matches, nothing is removed.
            var handlerId = new Dictionary<Guid, Handler>(_handlers).Where(f => f.Value.Equals(handler)).Select(f => f.Key).FirstOrDefault();

            if (handlerId != default(Guid))
            {
                Handler item;
                _handlers.TryRemove(handlerId, out item);
            }
        }

        /// <summary>
        ///     Publishes messages to the handlers which are subscribed.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <remarks>
        ///     This uses the standard implementation where objects are called synchronously in sequence.
        /// </remarks>
        public void Publish(object message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

           // The snapshot lets handlers subscribe or unsubscribe while this loop runs. Handlers
           // added meanwhile do not receive this message.
           var dictionary = new Dictionary<Guid, Handler>(_handlers);
           var removeItems = new Dictionary<Guid, Handler>();
            foreach (var item in dictionary)
            {
                // Every live handler is visited for every message; filtering by type happens
                // inside Handle.
                if (!item.Value.IsAlive())
                {
                    removeItems.Add(item.Key, item.Value);
                }
                else
                {
                    // An exception thrown by a handler leaves this method, so later handlers are
                    // skipped and dead entries are not pruned on that pass.
                    item.Value.Handle(message);
                }
            }

            foreach (var item in removeItems)
            {
                Handler removed;
                _handlers.TryRemove(item.Key, out removed);
            }
        }

        /// <summary>
        ///     Publish messages to the handlers asynchronously by putting the message at the end of a backlog.
        ///     The backlog is processed in a saparate thread and messages are processed in the same order that they were added to the backlog.
        /// </summary>
        /// <param name="message">The message object.</param>
        public void PublishFireAndForget(object message)
        {
           _backgroundQueue.Enqueue(message);
           // Several Sets before the worker wakes collapse into one signal. That is enough because
           // the worker drains the whole queue each time.
           _backgroundSignaler.Set();
        }

        /// <summary>
        ///     Checks, if the passed method is valid to be used for subscribing to events.
        ///     The following methods are rejected:
        ///     - lambda expressions
        ///     - other code that uses the compiler to create classes
        /// </summary>
        /// <remarks>
        ///     Memory leaks happen for example by capturing a method like:
        ///     eventAggregator.Subscribe(message => foo.something());
        /// </remarks>
        /// <param name="method">method being tested</param>
        /// <typeparam name="TEvent">event type handled by the method</typeparam>
        private void EnsureIsValidMethodForSubscription<TEvent>(Action<TEvent> method)
        {
            if (method == null)
            {
                throw new ArgumentNullException("method");
            }

            var target = method.Target;
            // Only the target's type is inspected. Static methods, whose target is null, and
            // methods on ordinary instances pass.
            bool isCompilerCreatedClass = target != null && target.GetType().GetCustomAttributes(typeof (CompilerGeneratedAttribute), true).Cast<CompilerGeneratedAttribute>().Any();

            if (isCompilerCreatedClass)
            {
                throw new Exception("You can't subscribe using lambda expressions or other code that uses the compiler to create classes.");
            }
        }

        private void BackgroundPublish()
        {
            while (!_backgroundTaskCancellationTokenSource.IsCancellationRequested)
            {
                // The 20 ms timeout lets the loop notice cancellation even when no messages
                // arrive.
                if (!_backgroundSignaler.WaitOne(TimeSpan.FromMilliseconds(20)))
                {
                    continue;
                }

                object message;

                // Drains in enqueue order on this one thread, including messages added during the
                // drain.
                while (_backgroundQueue.TryDequeue(out message))
                {
                    try
                    {
                        Publish(message);
                    }
                    catch (Exception)
                    {
                        // A failing handler or a null message must not stop later deliveries.
                    }
                }
            }
        }

        public void Dispose()
        {
            // Stops the worker after its current drain. Anything still queued is not delivered,
            // and Publish keeps working.
            _backgroundTaskCancellationTokenSource.Cancel(false);
        }

        /// <summary>
        /// Holds the target weakly so a subscription does not keep its subscriber alive. The hash
        /// code is saved so equality still works after collection.
        /// </summary>
        private class Handler : IEquatable<Handler>
        {
            private readonly int _targetHashCode;
            private readonly WeakReference _reference;
            private readonly MethodInfo _method;
            private readonly Type _eventType;

            public Handler(object target, MethodInfo method, Type eventType)
            {
                _targetHashCode = target?.GetHashCode() ?? 0;
                _reference = target != null ? new WeakReference(target) : null;

                _method = method;
                _eventType = eventType;
            }

            public bool IsAlive()
            {
                // A null reference means a static method, which never dies.
                return _reference?.IsAlive ?? true;
            }

            public void Handle(object message)
            {
                // IsInstanceOfType means a handler for a base type or interface also receives
                // derived messages.
                if (_eventType.IsInstanceOfType(message) && IsAlive())
                {
                    _method.Invoke(_reference?.Target, new[] { message });
                }
            }

            public bool Equals(Handler other)
            {
                if (other == null)
                {
                    return false;
                }

                if (ReferenceEquals(this, other))
                {
                    return true;
                }

                // Targets are compared by saved hash code, not identity, so distinct targets with
                // equal hash codes match.
                return _targetHashCode == other._targetHashCode && Equals(_method, other._method) && _eventType == other._eventType;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                if (ReferenceEquals(this, obj))
                {
                    return true;
                }

                if (obj.GetType() != GetType())
                {
                    return false;
                }

                return Equals((Handler) obj);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Uses the same three fields as Equals. unchecked lets the multiplication wrap
                    // on overflow instead of throwing.
                    return (((_targetHashCode*397) ^ (_method?.GetHashCode() ?? 0))*397) ^ (_eventType?.GetHashCode() ?? 0);
                }
            }
        }
    }
}
