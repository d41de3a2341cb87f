/*
 * Code-behind for the Exchange device dashboard view; the constructor only runs
 * InitializeComponent to build the content declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using BrimeVanDeviceTree.ContentControls.ViewModels;

namespace BrimeVanDeviceTree.ContentControls.Exchange
{
    /// <summary>
    /// Interaction logic for ExchangeDeviceDashboardView.xaml
    /// </summary>
    public partial class ExchangeDeviceDashboardView
    {
        public ExchangeDeviceDashboardView()
        {
            this.InitializeComponent();
        }
    }
}
