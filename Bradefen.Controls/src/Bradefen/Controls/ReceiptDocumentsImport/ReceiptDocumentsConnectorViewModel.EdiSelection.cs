using System;
using Bradefen.Controls.Loading;
using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport
{
    public partial class ReceiptDocumentsConnectorViewModel : BindableBase, IViewModelWithLoading
    {
        /// <summary>
        /// Raised when a selected document starts loading, before its preview is replaced.
        /// </summary>
        public event EventHandler BeforeLoadDocument;

        /// <summary>
        /// Raised after the selected document got its new preview model.
        /// </summary>
        public event EventHandler AfterLoadDocument;

        /// <summary>
        /// Loads the items of the selected EDI head and its scan comparisons while the loading
        /// indicator shows.
        /// </summary>
        private async void SelectEDI()
        {
            using (this.Loading())
            {
                await LoadEdiItemsAndComparisons();
            }
        }
    }
}
