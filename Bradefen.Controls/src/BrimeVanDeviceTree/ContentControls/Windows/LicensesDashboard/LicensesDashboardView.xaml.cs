using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.Windows.LicensesDashboard
{
    /// <summary>
    /// Interaction logic for LicensesDashboardView.xaml
    /// </summary>
    public partial class LicensesDashboardView : UserControl
    {
        public LicensesDashboardView()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Datacontext of the display
        /// </summary>
        public LicensesDashboardViewModel ViewModel => DataContext as LicensesDashboardViewModel;
        
        /// <summary>
        /// If the office count is checked the name will be changed accordingly
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgrOfficeLicenses_StartGrouping(object sender, RoutedEventArgs e)
        {
            // The view raises StartGrouping only for dgrOfficeLicenses, so sender is always that
            // grid.
            GridControl dataGrid = (GridControl)sender;
            // Counts are shown only while the grid is grouped by the Office column alone. Any
            // other grouping state removes them. First throws if the Office column is ever removed
            // from the XAML.
            if (dataGrid.IsGrouped && dataGrid.GroupCount == 1 && dataGrid.Columns.First(w => w.FieldName == "Office").IsGrouped)
            {
                // A '[' in any name means the counts are already appended, and appending again
                // would give "Name [2] [2]".
                if (ViewModel.Licenses.Any(a => a.Office.Contains('[')) == false)
                {
                    ViewModel.OfficeNameWithCount();
                }
            }
            else
            {
                ViewModel.OfficeNameWithoutCount();
            }
        }
    }
}
