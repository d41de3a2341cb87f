/*
 * Code-behind for the remote session view that keeps a typed reference to its data context; the
 * reference is null whenever the context is not a PasswordManagerRemoteViewModel.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PasswordManager;

public partial class PasswordManagerRemoteView : UserControl
{
    private PasswordManagerRemoteViewModel _viewModel;

    public PasswordManagerRemoteView()
    {
        InitializeComponent();
        
        DataContextChanged += (sender, args) => { _viewModel = DataContext as PasswordManagerRemoteViewModel; };
    }
}
