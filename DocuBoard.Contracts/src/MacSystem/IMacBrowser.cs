using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.MacSystem
{
    public interface IMacBrowser
    {
        /// <summary>
        /// CheckMachineOS() method will check the operating system of the machines in the ip range.
        /// </summary>
        /// <param name="startIp"></param>
        /// <param name="endIp"></param>
        Task<IList<MachineOsStatus>> CheckMachineOS(string startIp, string endIp, string username, string password);

        
        /// <summary>
        /// GetMacMachineDetailAsync() method will get the Mac machine details.
        /// </summary>
        /// <param name="deviceResult"></param>
        /// <param name="deviceCredentials"></param>
        Task<Result<AssetManagementWMIInformationDTO>> GetMacMachineDetailAsync(IVariableWizardTaskResult deviceResult,
            ExternalSystemMachine deviceCredentials, CancellationToken token);
    }
}
