/*
 * An ObservableCollection that can batch additions into one Reset notification, and that reports
 * each removed item through ItemRemoved, including items dropped by Clear. SuppressNotifications
 * and CallNotifications gate every CollectionChanged raise through the shared
 * _suppressNotification flag, so they must be called in pairs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Classes;

public class RangeObservableCollection<T> : ObservableCollection<T>
{
    private bool _suppressNotification = false;

    public event EventHandler<T> ItemRemoved;

    public void AddRange(IEnumerable<T> list)
    {
        if(list == null)
        {
            throw new ArgumentNullException(nameof(list));
        }

        SuppressNotifications();

        foreach(var item in list)
        {
            Add(item);
        }

        CallNotifications();
    }

    protected override void ClearItems()
    {
        // The items are copied first because base.ClearItems empties the list before the handlers
        // run. ItemRemoved then fires once per item, in the old order.
        List<T> removed = new(this);
        base.ClearItems();

        foreach(var r in removed)
            this.ItemRemoved?.Invoke(this, r);
    }

    protected override void RemoveItem(int index)
    {
        T removed = this[index];
        base.RemoveItem(index);

        this.ItemRemoved?.Invoke(this, removed);
    }

    public void SuppressNotifications()
    {
        _suppressNotification = true;
    }

    public void CallNotifications()
    {
        _suppressNotification = false;
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        if(!_suppressNotification)
            base.OnCollectionChanged(e);
    }
}
