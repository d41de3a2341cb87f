using Bradefen.Controls.ReceiptDocumentsImport.Interfaces;
using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport.Dialogs
{
    /// <summary>
    /// Settings of the receipt import.
    /// </summary>
    public class SettingsDialogViewModel : BindableBase
    {
        public IReceiptDocumentsConnector Connector { get; }

        public SettingsDialogViewModel(IReceiptDocumentsConnector connector)
        {
            Connector = connector;
        }
    }
}
