/*
 * Code-behind for the SQL check editor that only loads its XAML layout and leaves all behaviour to
 * the view model.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SqlCheck
{
    /// <summary>
    /// Interaction logic for MonSqlCheckEditView.xaml
    /// </summary>
    public partial class MonSqlCheckEditView : UserControl
    {
        public MonSqlCheckEditView()
        {
            InitializeComponent();
        }
    }
}
