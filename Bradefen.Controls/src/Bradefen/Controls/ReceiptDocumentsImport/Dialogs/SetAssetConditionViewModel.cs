using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;
using System;

namespace Bradefen.Controls.ReceiptDocumentsImport.Dialogs
{
    /// <summary>
    /// Asks for the condition of the assets of a receipt.
    /// </summary>
    public class SetAssetConditionViewModel : BindableBase, IRequestCloseDialog
    {
        public DelegateCommand AcceptCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public event EventHandler<bool> RequestClose;

        public SetAssetConditionViewModel()
        {
            AcceptCommand = new DelegateCommand(() => RequestClose?.Invoke(this, true));
            CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
        }
    }
}
