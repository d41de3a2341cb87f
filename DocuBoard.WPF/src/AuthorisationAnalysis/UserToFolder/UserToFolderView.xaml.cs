/*
 * Code-behind for the user-to-folder view; it only loads the XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder
{
    /// <summary>
    /// Interaction logic for UserToFolderView.xaml
    /// </summary>
    public partial class UserToFolderView : UserControl
    {
        public UserToFolderView()
        {
            InitializeComponent();
        }
    }
}
