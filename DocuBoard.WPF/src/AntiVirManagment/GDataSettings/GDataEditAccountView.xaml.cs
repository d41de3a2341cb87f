/*
 * Code-behind whose only job is building the control's XAML-defined content.
 */
using System.Windows.Controls;


namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings;

public partial class GDataEditAccountView : UserControl
{
    public GDataEditAccountView()
    {
        InitializeComponent();
    }
}
