/*
 * Forwards deployable-package, package-source, version, version-step, CVE-link,
 * installation-history, own-package-URL and WinGet operations to the Bradefen web service and
 * hands the replies back to callers. The class holds no state of its own: every member goes
 * through the shared ConnectionGenericRestfulService.Instance and its BradefenWebServiceInstance,
 * awaiting CallAsync with a lambda that picks the remote operation. Most members wrap their
 * argument in a Request stamped with the current TicketManager.Ticket, while the WinGet members
 * pass their filter to the service directly with no ticket. Each reply is then converted by
 * ToSingleResult, ToIListResult or ToResult, chosen by whether one item, an IList, or a plain or
 * List-typed result is declared. Members do not depend on each other, and each one reads the
 * ticket again when it builds its request.
 */
using AutoMapper;
using Bradefen.BusinessLogic.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Logging;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public class PackageManagerService : Contracts.Bradefen.IPackageManagerService
    {
        #region Functions

        /// <summary>
        /// Pattern shared by the Request-based members: put the argument into a ticketed request,
        /// send it through the REST provider, then convert the reply.
        /// </summary>
        public async Task<Result<global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageDTO>> SaveOrUpdateDeployablePackage(global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageDTO data)
        {
            // The ticket is read at the moment of the call, so each request carries whatever
            // TicketManager holds then rather than a value captured earlier. SetReqObject puts the
            // DTO into the request as its payload, and the value it returns is what gets sent on
            // the next line.
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            // The await finishes before ToSingleResult runs, so the conversion always works on the
            // completed reply; a single conversion fits because one saved package is expected
            // back.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDeployablePackage(request))).ToSingleResult();
        }

        public async Task<Result<IList<global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageDTO>>> GetDeployablePackages(global::Bradefen.BusinessLogic.DocuBoard.DeployablePackageFilter filter)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(filter);
            // ToIListResult is used here to match the IList element collection declared in this
            // member's return type.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployablePackages(request))).ToIListResult();
        }

        public async Task<Result> DeleteDeployablePackage(global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageDTO data)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            // Delete members return an untyped Result, so callers learn only the outcome of the
            // call and receive no DTO.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteDeployablePackage(request))).ToResult();
        }

        public async Task<Result<global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageSourceDTO>> SaveOrUpdateDeployablePackageSource(global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageSourceDTO data)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDeployablePackageSource(request))).ToSingleResult();
        }

        public async Task<Result<IList<global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageSourceDTO>>> GetDeployablePackageSource(global::Bradefen.BusinessLogic.DocuBoard.PackageSourceFilter filter)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(filter);
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployablePackageSource(request))).ToIListResult();
        }

        public async Task<Result> DeleteDeployablePackageSource(global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageSourceDTO data)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            // Same delete path as for packages, applied to a package source DTO.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteDeployablePackageSource(request))).ToResult();
        }

        public async Task<Result<global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageVersionDTO>> SaveOrUpdateDeployablePackageVersion(global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageVersionDTO data)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDeployablePackageVersion(request))).ToSingleResult();
        }

        public async Task<Result<IList<global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageVersionDTO>>> GetDeployablePackageVersions(int i3D)
        {
            // The bare integer i3D is the payload here, whereas the other list getters in this
            // class send a filter object.
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(i3D);
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployablePackageVersions(request))).ToIListResult();
        }

        public async Task<Result<List<global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageVersionDTO>>> GetDeployablePackageVersionsByFilter(global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageVersionFilter filter)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(filter);
            // This returns the same kind of version list as GetDeployablePackageVersions, but it
            // is typed as List and converted with ToResult instead of ToIListResult, so callers of
            // the two members receive different collection types.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployablePackageVersionsByFilter(request))).ToResult();
        }

        /// <summary>
        /// Takes a version filter rather than a DTO.
        /// </summary>
        public async Task<Result> DeleteDeployablePackageVersion(global::Bradefen.Data.WebServices.DocuBoard.DeployablePackageVersionFilter data)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            // The filter sent here chooses which versions the service deletes; only the outcome
            // comes back.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteDeployablePackageVersion(request))).ToResult();
        }

        /// <summary>
        /// The data argument may be omitted; the null default is still handed to
        /// the request, with no check in this method.
        /// </summary>
        public async Task<Result<global::Bradefen.Data.WebServices.DocuBoard.DeploymentInstallationHistoryDTO>> CreateDeploymentInstallationHistory(global::Bradefen.Data.WebServices.DocuBoard.DeploymentInstallationHistoryDTO data = null)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateDeploymentInstallationHistory(request))).ToSingleResult();
        }

        public async Task<Result<global::Bradefen.Data.WebServices.DeployablePackageToCveNumberDTO>> SaveOrUpdateDeployablePackageToCveNumber(global::Bradefen.Data.WebServices.DeployablePackageToCveNumberDTO data)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            // One saved link between a package and a CVE number is expected back, hence
            // ToSingleResult.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDeployablePackageToCveNumber(request))).ToSingleResult();
        }

        public async Task<Result<global::Bradefen.Data.WebServices.DeployablePackageToCveNumberDTO>> GetDeployablePackageByCveNumber(string data)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            // The CVE number string itself is the payload, and the reply is converted to a single
            // link DTO rather than a list.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployablePackageByCveNumber(request))).ToSingleResult();
        }

        public async Task<Result> DeleteDeployablePackageToCveNumber(global::Bradefen.Data.WebServices.DeployablePackageToCveNumberDTO data)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(data);
            // As with the other deletes, the link DTO is sent whole and only the outcome is
            // returned.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteDeployablePackageToCveNumber(request))).ToResult();
        }

        public async Task<List<DeployablePackageVersionStepDTO>> GetDeployablePackageVersionStepByFilter(global::Bradefen.Interfaces.DocuBoard.PackageDeployment.DeployablePackageStepFilter filter)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(filter);
            // The reply is converted to a Result first, and then only its Data part leaves this
            // member.
            var result = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployablePackageVersionStepByFilter(request))).ToResult();

            // Returning just Data means callers of this member see the list but not any status or
            // messages that the Result carried.
            return result.Data;
        }

        /// <summary>
        /// Declared as a plain Result, so the saved step is not given back to callers as a typed
        /// value even though ToSingleResult is used. 
        /// </summary>
        public async Task<Result> SaveOrUpdateDeployablePackageVersionStep(DeployablePackageVersionStepDTO version)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(version);
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDeployablePackageVersionStep(request))).ToSingleResult();
        }

        public async Task<Result> SetDeployablePackagesOwnPackageUrl(string url)
        {
            var request = new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(url);
            // The URL string is the entire payload; only the outcome is returned, so the stored
            // value has to be read back through GetDeployablePackagesOwnPackageUrl.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SetDeployablePacakgesOwnPackageUrl(request))).ToResult();
        }

        public async Task<Result<string>> GetDeployablePackagesOwnPackageUrl()
        {

            // No SetReqObject call is made here, so the request carries only the ticket, which
            // matches this member taking no parameters.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetDeployablePacakgesOwnPackageUrl(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket
            }));
            // ToSingleResult turns the reply into a Result<string> holding the configured URL.
            return result.ToSingleResult();
        }


        public async Task<Result<List<WinGetPackageDTO>>> GetWinGetPackages(WinGetPackageFilter filter)
        {
            // Unlike the deployable-package members, the filter goes straight to the service with
            // no Request wrapper and no ticket attached.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetWinGetPackages(filter));
            return result.ToResult();
        }

        public async Task<Result<List<WinGetPackageDTO>>> GetWinGetPackagesWithVersions(WinGetPackageFilter filter)
        {
            // Same direct path as GetWinGetPackages, but it targets the operation that returns
            // packages together with their versions.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetWinGetPackagesWithVersions(filter));
            return result.ToResult();
        }


        public async Task<Result<List<WinGetPackageVersionDTO>>> GetWinGetPackageVersions(WinGetPackageVersionFilter filter)
        {
            // The version filter is again passed unwrapped, and the reply becomes a List of
            // version DTOs.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetWinGetPackageVersions(filter));
            return result.ToResult();
        }

        public async Task<Result<int>> GetWinGetPackageCount(WinGetPackageFilter filter)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetWinGetPackageCount(filter));
            // The count arrives as one int, so ToSingleResult is used instead of a list
            // conversion.
            return result.ToSingleResult();
        }

        #endregion Functions
    }
}
