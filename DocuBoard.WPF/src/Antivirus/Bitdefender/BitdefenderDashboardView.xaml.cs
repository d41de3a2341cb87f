/*
 * Code-behind for the Bitdefender dashboard view; it only loads the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    public partial class BitdefenderDashboardView : UserControl
    {
        public BitdefenderDashboardView() => this.InitializeComponent();
    }
}
