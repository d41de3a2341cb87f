using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace Bradefen.Controls.Common.Cancellation;

/// <summary>
/// Runs an asynchronous operation so that starting it again cancels the run still going; a run
/// ended by that cancellation is not an error.
/// </summary>
public class AutoCancelAsyncOperation : INotifyPropertyChanged
{
    private readonly Func<CancellationToken, Task> _executeMethod;
    private CancellationTokenSource _cancellationTokenSource;
    private int _running;

    public AutoCancelAsyncOperation(Func<CancellationToken, Task> executeMethod)
    {
        _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public bool IsExecuting => _running > 0;

    public async Task ExecuteAsync()
    {
        _cancellationTokenSource?.Cancel();
        var cancellationTokenSource = new CancellationTokenSource();
        _cancellationTokenSource = cancellationTokenSource;

        SetRunning(1);
        try
        {
            await _executeMethod(cancellationTokenSource.Token);
        }
        catch (OperationCanceledException) when (cancellationTokenSource.IsCancellationRequested)
        {
        }
        finally
        {
            SetRunning(-1);
            if (_cancellationTokenSource == cancellationTokenSource)
                _cancellationTokenSource = null;
            cancellationTokenSource.Dispose();
        }
    }

    private void SetRunning(int change)
    {
        var wasExecuting = IsExecuting;
        _running += change;
        if (wasExecuting != IsExecuting)
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsExecuting)));
    }
}
