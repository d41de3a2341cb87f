/*
 * Code-behind for a user control that only loads its markup and adds no behavior.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.EmployeeManagement.ManagementVariableFields
{
    public partial class ManagementVariableFieldsView : UserControl
    {
        public ManagementVariableFieldsView()
        {
            InitializeComponent();
        }
    }
}
