/*
 * Code-behind for the excluded Windows services view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.WinServiceSettings;

public partial class ExcludedWinServiceView : UserControl
{
    public ExcludedWinServiceView()
    {
        InitializeComponent();
    }
}
