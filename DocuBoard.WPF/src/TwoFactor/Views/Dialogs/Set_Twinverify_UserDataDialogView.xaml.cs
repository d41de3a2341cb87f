/*
 * Code-behind that only loads the XAML layout of the user-data dialog.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.TwoFactor.Views.Dialogs;

public partial class SetTwinverifyUserDataDialogView : UserControl
{
    public SetTwinverifyUserDataDialogView()
    {
        InitializeComponent();
    }
}
