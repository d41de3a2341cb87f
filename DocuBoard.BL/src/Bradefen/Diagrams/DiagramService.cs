/*
 * Passes diagram, folder and form requests on to the remote Bradefen web service. Every method
 * follows the same steps: it wraps its argument in a host Request together with
 * TicketManager.Ticket, sends it with CallAsync on the shared ConnectionGenericRestfulService
 * singleton, and turns the reply into a Result with ToResult. The class has no fields of its own,
 * so any shared state lives in that singleton and in TicketManager. Arguments are not checked
 * here, so a null filter or list goes to the service unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Diagrams;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen.Diagrams
{
    /// <summary>
    /// Stateless facade behind IDiagramService, one method per remote operation, with no caching or
    /// retry of its own.
    /// </summary>
    public class DiagramService : IDiagramService
    {
        /// <summary>
        /// The outer parentheses matter: ToResult is applied to the awaited reply, not to the Task
        /// that CallAsync returns.
        /// </summary>
        public async Task<Result<List<DxDiagramDTO>>> GetDxDiagrams(DxDiagramFilter filter)
        {
            // The global:: prefix is required because inside DocuBoard.BL.Bradefen a bare Bradefen
            // would resolve to that namespace instead of the host message types. The ticket is
            // read inside the lambda, so each request carries whatever TicketManager holds when
            // CallAsync runs it.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetDxDiagrams(new global::Bradefen.Host.Messages.Request<DxDiagramFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            }))).ToResult();
        }

        /// <summary>
        /// The returned list is built by ToResult from the service reply, so callers should use it
        /// rather than the list they passed in.
        /// </summary>
        public async Task<Result<List<DxDiagramDTO>>> SaveOrUpdateDxDiagrams(List<DxDiagramDTO> diagrams)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.SaveOrUpdateDxDiagrams(new global::Bradefen.Host.Messages.Request<List<DxDiagramDTO>>
            {
                Ticket = TicketManager.Ticket,
                Data = diagrams
            }))).ToResult();
        }

        /// <summary>
        /// Deletion is selected by a filter rather than by an explicit list, and the service's list
        /// of ints comes back as the result data.
        /// </summary>
        public async Task<Result<List<int>>> DeleteDxDiagrams(DxDiagramFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.DeleteDxDiagrams(new global::Bradefen.Host.Messages.Request<DxDiagramFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            }))).ToResult();
        }

        /// <summary>
        /// Folder operations reuse DxDiagramFilter, so the same filter type selects both diagrams
        /// and folders.
        /// </summary>
        public async Task<Result<List<DxDiagramFolderDTO>>> GetDxDiagramFolders(DxDiagramFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetDxDiagramFolders(new global::Bradefen.Host.Messages.Request<DxDiagramFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            }))).ToResult();
        }

        public async Task<Result<List<DxDiagramFolderDTO>>> SaveOrUpdateDxDiagramFolders(List<DxDiagramFolderDTO> folders)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.SaveOrUpdateDxDiagramFolders(new global::Bradefen.Host.Messages.Request<List<DxDiagramFolderDTO>>
            {
                Ticket = TicketManager.Ticket,
                Data = folders
            }))).ToResult();
        }

        /// <summary>
        /// Like DeleteDxDiagrams, this takes a filter and passes back the service's list of ints.
        /// </summary>
        public async Task<Result<List<int>>> DeleteDxDiagramFolders(DxDiagramFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.DeleteDxDiagramFolders(new global::Bradefen.Host.Messages.Request<DxDiagramFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            }))).ToResult();
        }

        /// <summary>
        /// Forms have their own filter type, DxDiagramFormFilter, unlike diagrams and folders.
        /// </summary>
        public async Task<Result<List<DxDiagramFormDTO>>> GetDxDiagramForms(DxDiagramFormFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetDxDiagramForms(new global::Bradefen.Host.Messages.Request<DxDiagramFormFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            }))).ToResult();
        }

        public async Task<Result<List<DxDiagramFormDTO>>> SaveOrUpdateDxDiagramForms(List<DxDiagramFormDTO> forms)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.SaveOrUpdateDxDiagramForms(new global::Bradefen.Host.Messages.Request<List<DxDiagramFormDTO>>
            {
                Ticket = TicketManager.Ticket,
                Data = forms
            }))).ToResult();
        }

        /// <summary>
        /// Unlike the other deletes, this one takes the int list directly as its request data and
        /// returns a plain Result with no data.
        /// </summary>
        public async Task<Result> DeleteDxDiagramForms(List<int> i3Ds)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.DeleteDxDiagramForms(new global::Bradefen.Host.Messages.Request<List<int>>
            {
                Ticket = TicketManager.Ticket,
                Data = i3Ds
            }))).ToResult();
        }
    }
}
