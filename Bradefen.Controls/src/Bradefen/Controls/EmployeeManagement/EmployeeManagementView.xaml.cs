/*
 * Presents the employee management screen as a WPF user control that reads its data from an
 * EmployeeManagementViewModel set as its DataContext. Hosts can set or bind three boolean flags,
 * all false by default; this code only stores them. The grid asks the control for two unbound
 * column values row by row, and the handler looks each row up in the view model's Employees list.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.EmployeeManagement
{
    /// <summary>
    /// Interaktionslogik für EmployeeManagementView.xaml
    /// </summary>
    public partial class EmployeeManagementView : UserControl
    {
        public EmployeeManagementView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered with a default of false, so nothing is hidden unless a host sets the flag;
        /// the CLR wrappers below read and write these same keys.
        /// </summary>
        public static readonly DependencyProperty HideSupportLevelManagementDependencyProperty =
            DependencyProperty.Register(
                nameof(HideSupportLevelManagement),
                typeof(bool),
                typeof(EmployeeManagementView),
                new PropertyMetadata(false));

        public static readonly DependencyProperty HideEmployeeArticleManagementDependencyProperty =
            DependencyProperty.Register(
                nameof(HideEmployeeArticleManagement),
                typeof(bool),
                typeof(EmployeeManagementView),
                new PropertyMetadata(false));

        public static readonly DependencyProperty HideSkillManagementDependencyProperty =
            DependencyProperty.Register(
                nameof(HideSkillManagement),
                typeof(bool),
                typeof(EmployeeManagementView),
                new PropertyMetadata(false));

        public bool HideSupportLevelManagement {
            get { return (bool)GetValue(HideSupportLevelManagementDependencyProperty); }
            set { SetValue(HideSupportLevelManagementDependencyProperty, value); }
        }

        public bool HideEmployeeArticleManagement {
            get { return (bool)GetValue(HideEmployeeArticleManagementDependencyProperty); }
            set { SetValue(HideEmployeeArticleManagementDependencyProperty, value); }
        }

        public bool HideSkillManagement {
            get { return (bool)GetValue(HideSkillManagementDependencyProperty); }
            set { SetValue(HideSkillManagementDependencyProperty, value); }
        }

        /// <summary>
        /// Returns null when DataContext is not an EmployeeManagementViewModel.
        /// </summary>
        public EmployeeManagementViewModel ViewModel => DataContext as EmployeeManagementViewModel;

        private void EmployeesGridControl_CustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            // Only fetch requests are answered; requests to store a value in these columns are
            // ignored.
            if (e.IsGetData)
            {
                if (e.Column == IsEmployeeDeactivatedColumn)
                {
                    // ListSourceRowIndex indexes Employees directly, so the grid's source order
                    // must match that list.
                    var item = ViewModel.Employees[e.ListSourceRowIndex];
                    // Any state other than 1 marks the employee as deactivated, so 0 or 2 both
                    // give true.
                    e.Value = item.State != 1;
                }

                if (e.Column == EmployeeLeavingDateColumn)
                {
                    var item = ViewModel.Employees[e.ListSourceRowIndex];
                    if(item.LeavingDate != null)
                    {
                        // True only for a date strictly between 1 January 1950 and now; a null
                        // date leaves the cell value unset.
                        e.Value = item.LeavingDate < DateTime.Now && item.LeavingDate > new DateTime(1950, 1, 1);
                    }
                }
            }
        }
    }
}
