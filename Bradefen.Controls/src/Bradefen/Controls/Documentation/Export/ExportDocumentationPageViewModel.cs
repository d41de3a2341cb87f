using System;
using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Documentation.Export
{
    /// <summary>
    /// The dialog that exports the documentation; it closes itself through RequestClose with the dialog result.
    /// </summary>
    public class ExportDocumentationPageViewModel : ViewModelBase, IRequestCloseDialog
    {
        public ExportDocumentationPageViewModel()
        {
            OkCommand = new DelegateCommand(() => RequestClose?.Invoke(this, true));
            CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
        }

        public event EventHandler<bool> RequestClose;

        public DelegateCommand OkCommand { get; }

        public DelegateCommand CancelCommand { get; }
    }
}
