/*
 * Code-behind for a grid that lists history entries and helpdesk tickets, with all data coming
 * from the TaskSummaryViewModel found in DataContext. It handles three grid events. The executor
 * column shows an employee's short sign looked up by id, a double-click runs the view model's open
 * command, and the unbound editor column is filled with the ticket editors' names.
 */
using TaldaLia.Bradefen.WebServices.Data.Extensions;
using DevExpress.Xpf.Grid;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bradefen.Controls.TaskManagement.Views
{
    public partial class TaskSummaryHistoryView : UserControl
    {
        /// <summary>
        /// Null when DataContext is not a TaskSummaryViewModel; the double-click and unbound-data
        /// handlers use it without a null check.
        /// </summary>
        public TaskSummaryViewModel ViewModel
        {
            get => DataContext as TaskSummaryViewModel;
        }

        public TaskSummaryHistoryView()
        {
            this.InitializeComponent();
        }


        private void HistoryAndTicketGridControl_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (ReferenceEquals(e.Column, ExecutedFromI3DFromHisotryAndTickets))
            {
                // A null or non-positive id, an id with no matching employee, or a null ShortSign
                // all fall back to "automatisch ausgeführt"; for example, value 7 shows the
                // ShortSign of the employee whose I3D is 7.
                e.DisplayText = ((((int?)e.Value ?? 0) > 0) // ugly casting because it can be null
                    ? ViewModel?.Employees?.FirstOrDefault(x => x.I3D == ((int?)e.Value ?? 0))?.ShortSign
                    : null) ?? "automatisch ausgeführt";
            }
        }

        private void HistoryAndTicketGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OpenTicketFromHistoryAndTickets.Execute(null);
        }

        private void HistoryAndTicketGrid_CustomUnboundData(object sender, GridColumnDataEventArgs e)
        {
            // The row is taken by ListSourceRowIndex, so HistoryAndHelpdesks must be the grid's
            // source in the same order; rows without a helpdesk leave the editor cell empty.
            var record = ViewModel.HistoryAndHelpdesks[e.ListSourceRowIndex];
            if (record == null || record.Helpdesk == null)
                return;

            if (e.Column == EditorColumn && e.IsGetData)
            {
                var builder = new System.Text.StringBuilder();
                foreach (var user in record.Helpdesk.Editors)
                {
                    builder.Append(user.FullName + " ");
                }

                // Every name gets a trailing space, so two editors give "A B " and no editors give
                // an empty string.
                e.Value = builder.ToString();
            }
        }
    }
}
