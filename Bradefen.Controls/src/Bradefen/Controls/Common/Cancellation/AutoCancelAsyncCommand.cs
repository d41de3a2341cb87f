/*
 * Exposes a DelegateCommand whose execution is an AutoCancelAsyncOperation built from a
 * cancellable async delegate, plus a bindable IsExecuting flag. IsExecuting is copied from the
 * operation whenever the operation reports a change to its own IsExecuting, and PropertyChanged
 * fires only when the value actually flips.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Bradefen.Core.Threading;

namespace Bradefen.Controls.Common.Cancellation;

public partial class AutoCancelAsyncCommand : DelegateCommand, INotifyPropertyChanged
{
    private bool _isExecuting;

    /// <summary>
    /// Both public constructors wrap the delegate in a new AutoCancelAsyncOperation; the first
    /// passes null as the can-execute predicate.
    /// </summary>
    public AutoCancelAsyncCommand(Func<CancellationToken, Task> executeMethod)
        : this(new AutoCancelAsyncOperation(executeMethod), null)
    {
    }

    public AutoCancelAsyncCommand(Func<CancellationToken, Task> executeMethod, Func<bool> canExecuteMethod)
        : this(new AutoCancelAsyncOperation(executeMethod), canExecuteMethod)
    {
    }

    private void OperationOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Other property changes on the operation are ignored; only IsExecuting is mirrored.
        if (e.PropertyName == nameof(AutoCancelAsyncOperation.IsExecuting))
        {
            IsExecuting = ((AutoCancelAsyncOperation)sender).IsExecuting;
        }
    }

    public bool IsExecuting
    {
        get => _isExecuting;
        private set
        {
            if (_isExecuting != value)
            {
                _isExecuting = value;
                OnPropertyChanged();
            }
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
