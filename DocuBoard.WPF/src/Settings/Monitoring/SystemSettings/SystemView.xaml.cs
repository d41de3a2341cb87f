/*
 * Code-behind for the system settings view; its constructor only loads the XAML-defined layout
 * through InitializeComponent and holds no further logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings
{
    /// <summary>
    /// Interaction logic for SystemView.xaml
    /// </summary>
    public partial class SystemView : UserControl
    {
        public SystemView()
        {
            InitializeComponent();
        }
    }
}
