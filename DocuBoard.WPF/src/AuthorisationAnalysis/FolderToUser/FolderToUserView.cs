/*
 * Code-behind that only initializes the XAML-defined component tree for this view.
 */
namespace DocuBoard.WPF.Views.AuthorisationAnalysis.FolderToUser
{
    public partial class FolderToUserView
    {
        public FolderToUserView()
        {
            InitializeComponent();
        }
    }
}
