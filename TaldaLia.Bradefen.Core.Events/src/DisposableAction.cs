/*
 * Runs a stored action when disposed; EventAggregator.Subscribe returns one that removes its
 * handler from the aggregator.
 */
using System;

namespace TaldaLia.Bradefen.Core.Events
{
    internal class DisposableAction : IDisposable
    {
        private readonly Action _action;

        public DisposableAction(Action action)
        {
            _action = action;
        }

        public void Dispose()
        {
            // Runs on every Dispose call, not only the first.
            _action.Invoke();
        }
    }
}
