using System;

namespace Bradefen.Controls.Common.Cancellation;

public partial class AutoCancelAsyncCommand
{
    private AutoCancelAsyncCommand(AutoCancelAsyncOperation operation, Func<bool> canExecuteMethod)
        : base(async () => await operation.ExecuteAsync(), canExecuteMethod ?? (() => true))
    {
        operation.PropertyChanged += OperationOnPropertyChanged;
    }
}
