/*
 * Code-behind for the group name dialog; it moves keyboard focus to the NameEdit box right after
 * the controls are created.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.UI.EditGroup
{
    /// <summary>
    ///     Interaction logic for EditGroupNameWindowView.xaml
    /// </summary>
    public partial class EditGroupNameWindowView : UserControl
    {
        public EditGroupNameWindowView()
        {
            InitializeComponent();
            NameEdit.Focus();
        }
    }
}
