/*
 * Code-behind that only loads the XAML layout of the participate dialog.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.TwoFactor.Views.Dialogs;

public partial class TwinverifyParticipateDialogView : UserControl
{
    public TwinverifyParticipateDialogView()
    {
        InitializeComponent();
    }
}
