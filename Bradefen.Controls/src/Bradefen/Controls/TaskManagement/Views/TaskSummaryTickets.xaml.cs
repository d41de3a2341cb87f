/*
 * Code-behind for a ticket grid bound to TaskSummaryViewModel from DataContext. A double-click
 * runs OpenTicketCommand, and the unbound editor column is filled with the ticket editors' full
 * names.
 */
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Data.Extensions;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.TaskManagement.Views
{
    public partial class TaskSummaryTickets : UserControl
    {
        public TaskSummaryViewModel ViewModel => DataContext as TaskSummaryViewModel;
        
        public TaskSummaryTickets()
        {
            this.InitializeComponent();
        }
        
        private void TicketGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OpenTicketCommand.Execute(null);
        }
        
        private void TicketGrid_CustomUnboundData(object sender, GridColumnDataEventArgs e)
        {
            // The "as" cast yields null for items of any other type, and those rows keep an empty
            // editor cell.
            var record = this.ViewModel.TicketsFromTask[e.ListSourceRowIndex] as Bradefen.Data.WebServices.Sales.Support.HelpdeskPreviewDTO;
            if (record == null)
                return;

            // Only reads are served; values written back by the grid (IsSetData) are ignored.
            if (e.Column == EditorColumn && e.IsGetData)
            {
                var builder = new StringBuilder();
                foreach (var user in record.Editors)
                {
                    builder.Append(user.FullName + " ");
                }

                // Names are joined with a trailing space after each, so one editor "A" gives "A ".
                e.Value = builder.ToString();
            }
        }
    }
}
