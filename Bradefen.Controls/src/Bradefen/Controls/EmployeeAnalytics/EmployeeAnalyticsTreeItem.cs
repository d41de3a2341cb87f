using Bradefen.Data.WebServices.Administration.Employees;
using DevExpress.Mvvm;
using BranchArea = Bradefen.Data.WebServices.BranchArea;

namespace Bradefen.Controls.EmployeeAnalytics
{
    /// <summary>
    /// One node of the branch, department and employee tree; exactly one of Branch, Department and
    /// Employee is set. ID and ParentID link the flat list into a tree.
    /// </summary>
    public class EmployeeAnalyticsTreeItem : BindableBase
    {
        private bool _isChecked;

        public int ID { get; set; }
        public int ParentID { get; set; }
        public BranchArea.BranchPreviewDTO Branch { get; set; }
        public EmployeeDepartmentDTO Department { get; set; }
        public EmployeePreviewDTO Employee { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string ShortSign { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value, nameof(IsChecked));
        }
    }
}
