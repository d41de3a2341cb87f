using TaldaLia.Bradefen.WebServices.Entities.Mail.Templates;
using Bradefen.Data.WebServices.Mail.Templates;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Mail
{
    /// <summary>
    /// Contract for the BradefenMailTemplate service.
    /// </summary>
    public interface IBradefenMailTemplateService
    {
        #region Templates

        /// <summary>
        /// Gets all mail templates which are relating to SBOHelpdesk.
        /// </summary>
        Task<Result<List<MailTemplateDTO>>> GetSBOHelpdeskMailTemplates();

        /// <summary>
        /// Saves all mail templates.
        /// </summary>
        /// <param name="request">Request containing all templates which should be saved.</param>
        Task<Result> SaveAllMailTemplates(SaveAllMailTemplatesRequest request);

        #endregion
    }
}
