/*
 * Lets one checkbox in the view check or uncheck, in a single step, every device row in the view
 * model's FilteredData. Rows outside that list keep their state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.WindowsInventoryWithAd
{
    /// <summary>
    /// Interaction logic for WindowsInventoryWithAdView.xaml
    /// </summary>
    public partial class WindowsInventoryWithAdView : UserControl
    {
        public WindowsInventoryWithAdView()
        {
            InitializeComponent();
        }

        public WindowsInventoryWithAdViewModel ViewModel { get => DataContext as WindowsInventoryWithAdViewModel; }

        private void CheckEdit_Checked(object sender, RoutedEventArgs e)
       {
           // Entries that are not SystemViewModel are skipped, and a null FilteredData gives an
           // empty list, so nothing changes. Each flag that actually changes raises
           // PropertyChanged, and the view model re-pushes its inventory data for it.
           var filteredUnderlyingData = ViewModel.FilteredData?.OfType<SystemViewModel>().ToList() ?? new List<SystemViewModel>();

            foreach (var device in filteredUnderlyingData)
           {
               device.Checked = true;
           }
        }

       

        private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
        {
            var filteredUnderlyingData = ViewModel.FilteredData?.OfType<SystemViewModel>().ToList() ?? new List<SystemViewModel>();

            foreach (var device in filteredUnderlyingData)
            {
                device.Checked = false;
            }
        }
    }

}
