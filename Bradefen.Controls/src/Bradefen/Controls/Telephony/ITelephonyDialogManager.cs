/*
 * Declares the windows and editors telephony can open, all returned as Tasks to await.
 */
using Bradefen.Data.WebServices.Sales.Support;
using System;
using System.Threading.Tasks;

namespace Bradefen.Controls.Telephony
{
    public interface ITelephonyDialogManager
    {
        Task ShowPopupWindow(TelephonyCallViewModel call);
        Task ShowDetailsWindow(TelephonyCallViewModel call);
        /// <summary>
        /// Takes a delegate rather than fixed dates, so the start and end are read whenever the
        /// view invokes it, not when it is created.
        /// </summary>
        Task<IHelpdeskListView> GenerateHelpdeskListView(int customerI3D, Func<(DateTime start, DateTime end)> getStartAndEndTime);
        Task ShowNewHelpdesk(int customerI3D, int? contactPersonI3D);
        Task<HelpdeskPreviewDTO> ShowHelpdeskSelection();
        /// <summary>
        /// Returns a nullable int, so null is a possible outcome besides an id.
        /// </summary>
        Task<int?> ShowHelpdeskTimeRecordingEditor(int helpdeskI3D, DateTime start, DateTime end, TimeSpan breakTime, string internalNote);
        Task ShowCustomerDetails(int customerI3D);
    }
}
