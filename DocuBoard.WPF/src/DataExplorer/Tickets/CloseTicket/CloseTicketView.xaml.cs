/*
 * Code-behind for the close-ticket control; it only loads its XAML content.
 */
namespace DocuBoard.WPF.Views.DataExplorer.Tickets.CloseTicket
{
    using System.Windows.Controls;

    public partial class CloseTicketView : UserControl
    {
        public CloseTicketView()
        {
            this.InitializeComponent();
        }
    }
}
