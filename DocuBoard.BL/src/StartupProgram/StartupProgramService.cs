using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.StartupProgram;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Logging;

namespace DocuBoard.BL.StartupProgram
{
    /// <summary>
    /// Reads the startup programs of a computer (the Run keys and startup folders) through WMI
    /// Win32_StartupCommand.
    /// </summary>
    public class StartupProgramService : IStartupProgramService
    {
        public async Task<Result<IList<AssetManagementStartupProgramDTO>>> GetStartupProgramsAsync(DomainAdminCredentials domainAdminCredentials, string computerName, IProgress<string> progress)
        {
            progress?.Report(computerName);
            var scope = await new ManagementScopeHelper(domainAdminCredentials?.DomainName, domainAdminCredentials?.Username, domainAdminCredentials?.Password, computerName)
                .GetOrCreateManagementScopeForWmiNamespaceAsync("CIMV2");
            if (scope.IsError)
            {
                return Result<IList<AssetManagementStartupProgramDTO>>.AsError(scope);
            }
            try
            {
                using (var searcher = new ManagementObjectSearcher(scope.Data, new ObjectQuery("SELECT Name, Command, Location, User FROM Win32_StartupCommand")))
                {
                    IList<AssetManagementStartupProgramDTO> programs = searcher.Get().Cast<ManagementBaseObject>().Select(x => new AssetManagementStartupProgramDTO
                    {
                        Name = Convert.ToString(x["Name"]),
                        Command = Convert.ToString(x["Command"]),
                        Location = Convert.ToString(x["Location"]),
                        User = Convert.ToString(x["User"])
                    }).ToList();
                    return Result<IList<AssetManagementStartupProgramDTO>>.AsSuccess(programs);
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                return Result<IList<AssetManagementStartupProgramDTO>>.FromException(ex);
            }
        }
    }
}
