using TaldaLia.Bradefen.WebServices.Entities.License;
using DevExpress.Xpf.Grid;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.LicenseContainers.Product
{
    /// <summary>
    /// Interaction logic for LicenseProductSummaryView.xaml
    /// </summary>
    public partial class LicenseProductSummaryView : UserControl
    {
        public LicenseProductSummaryView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the grid receives a new item list, so no row from the previous product stays
        /// selected.
        /// </summary>
        private void DataControlBase_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            if (sender is GridControl grid)
            {
                // Selektion leeren falls ein neues Produkt geladen wird
                grid.SelectedItems.Clear();
                grid.SelectedItem = null;
            }
        }

        /// <summary>
        /// Clearing right after every change means the grid never keeps a selection, so it serves
        /// for display only.
        /// </summary>
        private void DataControlBase_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            if (sender is GridControl grid)
            {
                // Selektion leeren, sobald ein Eintrag ausgewählt wird
                grid.SelectedItems.Clear();
                grid.SelectedItem = null;
            }
        }
    }
}
