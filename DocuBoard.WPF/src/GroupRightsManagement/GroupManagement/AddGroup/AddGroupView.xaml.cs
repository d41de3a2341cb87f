/*
 * Code-behind that builds the add-group view from XAML and then gives keyboard focus to its
 * NameField control.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.AddGroup
{
    /// <summary>
    /// Interaction logic for AddGroupView.xaml
    /// </summary>
    public partial class AddGroupView : UserControl
    {
        public AddGroupView()
        {
            InitializeComponent();
            NameField.Focus();
        }
    }
}
