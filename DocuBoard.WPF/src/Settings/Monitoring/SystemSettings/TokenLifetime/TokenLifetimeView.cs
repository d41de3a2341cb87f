/*
 * Code-behind for the token lifetime view; it only loads its XAML-defined component.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.TokenLifetime
{
    public partial class TokenLifetimeView : UserControl
    {
        public TokenLifetimeView()
        {
            InitializeComponent();
        }
    }
}
