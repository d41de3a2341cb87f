/*
 * Lets callers load a helpdesk list view asynchronously and read its selected preview entry.
 */
using Bradefen.Data.WebServices.Sales.Support;
using System.Threading.Tasks;

namespace Bradefen.Controls.Telephony
{
    public interface IHelpdeskListView
    {
        HelpdeskPreviewDTO GetSelectedHelpdesk();
        Task Load();
    }
}
