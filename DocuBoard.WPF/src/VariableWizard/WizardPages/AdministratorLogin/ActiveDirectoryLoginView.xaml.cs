/*
 * Code-behind for the login page: pressing Enter starts the credential check when the view model
 * allows it, and hyperlinks open through the system's process launcher.
 */
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.AdministratorLogin;

public partial class ActiveDirectoryLoginView : UserControl
{
    public ActiveDirectoryLoginView()
    {
        InitializeComponent();
    }

    private void ActiveDirectoryLoginView_OnKeyDown(object _, KeyEventArgs e)
    {
        if (e.Key == Key.Return)
        {
            // Forget drops the task, so the key handler does not wait for the check to finish.
            if (DataContext is ActiveDirectoryLoginViewModel dt && dt.CanCheckCredentials)
            {
                dt.CheckCredentials().Forget();
            }
        }
    }

    private void Hyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
    {
        Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
        e.Handled = true;
    }
}
