/*
 * Forwards Func and Action delegates to Dispatcher.Invoke. Inside each body the Dispatcher's own
 * instance overload takes precedence over the extension, so the call does not recurse.
 */
using System;
using System.Windows.Threading;

namespace Bradefen.Controls.Extensions
{
    public static class DispatcherExtensions
    {
        public static T Invoke<T>(this Dispatcher dispatcher, Func<T> action)
            => dispatcher.Invoke(action);

        public static void Invoke(this Dispatcher dispatcher, Action action)
            => dispatcher.Invoke(action);
    }
}
