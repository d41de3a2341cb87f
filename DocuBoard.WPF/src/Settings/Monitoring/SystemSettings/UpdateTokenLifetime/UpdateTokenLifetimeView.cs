/*
 * Code-behind for the token expiry list view; it only loads its XAML-defined component.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.UpdateTokenLifetime
{
    public partial class UpdateTokenLifetimeView : UserControl
    {
        public UpdateTokenLifetimeView()
        {
            InitializeComponent();
        }
    }
}
