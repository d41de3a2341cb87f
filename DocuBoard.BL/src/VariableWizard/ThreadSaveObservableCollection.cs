/*
 * Routes Add, Clear and Remove onto the WPF application dispatcher, after the constructor
 * registers a collection lock for bindings there, so the collection can be changed from worker
 * threads.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;

namespace DocuBoard.BL.VariableWizard
{
    public class ThreadSaveObservableCollection<T> : ObservableCollection<T>
    {
        public ThreadSaveObservableCollection()
        {
            Application.Current.Dispatcher.Invoke(delegate
            {
                object _lock = new object();
                BindingOperations.EnableCollectionSynchronization(this, _lock);
            });
        }

        public new void Add(T item)
        {
            // BeginInvoke only queues the add, so the item may be absent when Add returns.
            Application.Current.Dispatcher.BeginInvoke(new ThreadStart(delegate
            {
                base.Add(item);
            }));
        }

        public new void Clear()
        {
            Application.Current.Dispatcher.BeginInvoke(new ThreadStart(delegate
            {
                base.Clear();
            }));
        }

        public new bool Remove(T item)
        {
            bool removedItem = false;

            // Invoke waits for the removal, so its result can be returned.
            Application.Current.Dispatcher.Invoke(new ThreadStart(delegate
            {
                removedItem = base.Remove(item);
            }));

            return removedItem;
        }
    }
}
