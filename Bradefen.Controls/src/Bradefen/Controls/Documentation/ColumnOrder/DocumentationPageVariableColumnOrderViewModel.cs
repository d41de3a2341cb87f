using System;
using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Documentation.ColumnOrder
{
    /// <summary>
    /// The dialog that orders the columns of a table variable; it closes itself through RequestClose with the dialog result.
    /// </summary>
    public class DocumentationPageVariableColumnOrderViewModel : ViewModelBase, IRequestCloseDialog
    {
        public DocumentationPageVariableColumnOrderViewModel()
        {
            OkCommand = new DelegateCommand(() => RequestClose?.Invoke(this, true));
            CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
        }

        public event EventHandler<bool> RequestClose;

        public DelegateCommand OkCommand { get; }

        public DelegateCommand CancelCommand { get; }
    }
}
