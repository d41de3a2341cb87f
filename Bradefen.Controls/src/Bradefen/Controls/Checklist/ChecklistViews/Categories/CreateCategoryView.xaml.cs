/*
 * Code-behind for the category creation view; once the XAML is loaded it puts keyboard focus on
 * the name editor.
 */
namespace Bradefen.Controls.Checklist.ChecklistViews.Categories
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for CreateCategoryView.xaml
    /// </summary>
    public partial class CreateCategoryView : UserControl
    {
        public CreateCategoryView()
        {
            InitializeComponent();
            NameEdit.Focus();
        }
    }
}
