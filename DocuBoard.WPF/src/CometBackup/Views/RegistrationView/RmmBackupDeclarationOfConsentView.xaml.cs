/*
 * Code-behind for the consent dialog view that only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.RegistrationView;

public partial class RmmBackupDeclarationOfConsentView
{
    public RmmBackupDeclarationOfConsentView()
    {
        InitializeComponent();
    }
}
