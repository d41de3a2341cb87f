/*
 * Code-behind for two user controls in one file, each of which only loads its markup through
 * InitializeComponent and adds no behavior.
 */
using DevExpress.Xpf.Core;

using System.Windows;
using System.Windows.Controls;
namespace Bradefen.Controls.EmployeeManagement.ProvisionEmployeeGoals
{
    public partial class ProvisionEmployeeGoalsView : UserControl
    {
        public ProvisionEmployeeGoalsView()
        {
            InitializeComponent();
        }
    }
    public partial class YearView : UserControl
    {
        public YearView()
        {
            InitializeComponent();
        }
    }
}
