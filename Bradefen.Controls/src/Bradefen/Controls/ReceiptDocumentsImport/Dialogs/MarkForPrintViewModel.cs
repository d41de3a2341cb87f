/*
 * View model for a dialog that holds a print index and offers Accept and Cancel commands. Each
 * command only raises its event, leaving the owner to read PrintIndex and close the dialog.
 */
using DevExpress.Mvvm;
using System;

namespace Bradefen.Controls.ReceiptDocumentsImport.Dialogs
{
    public class MarkForPrintViewModel : BindableBase
    {
        /// <summary>
        /// Starts at 0, and the setter applies no range check.
        /// </summary>
        private int _printIndex;

        public event EventHandler CancelDialog;
        public event EventHandler AcceptDialog;
        public DelegateCommand AcceptCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public int PrintIndex
        {
            get => _printIndex;
            set => SetProperty(ref _printIndex, value, nameof(PrintIndex));
        }

        public MarkForPrintViewModel()
        {
            // No condition is given, so Accept is available whatever PrintIndex holds.
            AcceptCommand = new DelegateCommand(Accept);
            CancelCommand = new DelegateCommand(Cancel);
        }

        private void Cancel()
        {
            // With no subscriber, nothing happens.
            CancelDialog?.Invoke(this, EventArgs.Empty);
        }

        private void Accept()
        {
            AcceptDialog?.Invoke(this, EventArgs.Empty);
        }
    }
}
