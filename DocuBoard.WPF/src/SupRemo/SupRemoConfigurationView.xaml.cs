/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.SupRemo;

public partial class SupRemoConfigurationView : UserControl
{
    public SupRemoConfigurationView()
    {
        InitializeComponent();
    }

}
