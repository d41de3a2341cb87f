/*
 * Reads the startup programs of one named computer using domain administrator credentials,
 * reporting progress as strings and wrapping the list in a Result; no token is taken, so the read
 * cannot be canceled through this call.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.StartupProgram
{
    public interface IStartupProgramService
    {
        Task<Result<IList<AssetManagementStartupProgramDTO>>> GetStartupProgramsAsync(
            DomainAdminCredentials domainAdminCredentials, string computerName, IProgress<string> progress);
    }
}
