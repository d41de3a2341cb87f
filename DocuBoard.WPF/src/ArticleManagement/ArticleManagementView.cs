/*
 * Code-behind for the article management control; it only loads its XAML content.
 */
namespace DocuBoard.WPF.Views.ArticleManagement
{
    using System.Windows.Controls;

    public partial class ArticleManagementView : UserControl
    {
        public ArticleManagementView()
        {
            this.InitializeComponent();
        }
    }
}
