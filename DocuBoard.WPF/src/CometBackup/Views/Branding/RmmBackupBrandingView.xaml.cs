/*
 * Code-behind that only loads the branding view's markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.Branding;

public partial class RmmBackupBrandingView : UserControl
{
    public RmmBackupBrandingView()
    {
        InitializeComponent();
    }
}
