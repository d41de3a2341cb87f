using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Controls.Interfaces;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;

namespace Bradefen.Controls.Reports.ReportManagement.Interfaces
{
    /// <summary>
    /// The report engine's dialogs and busy indicators; the host application implements it.
    /// </summary>
    public interface IReportManagementConnectorDialogs : IShowMessageBox
    {
        /// <summary>
        /// Shows the message as a waiting notice until the returned scope is disposed.
        /// </summary>
        IDisposable PushMessage(string message);

        /// <summary>
        /// Shows a progress bar until the returned scope is disposed.
        /// </summary>
        IDisposable ShowProgressBar();

        void OpenPdfModule(string name, byte[] pdf);

        /// <summary>
        /// Prepares the saved report of the group for printing with the parameters; settings may be
        /// null for the report's own print settings.
        /// </summary>
        Task<Result> PrepareReportToPrint(int reportDataI3D, string groupGuid, List<ReportGroupParameterDTO> parameters, ReportDataSettingsDTO settings);
    }
}
