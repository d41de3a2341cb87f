/*
 * Probes an IP range for operating systems and pulls details of one Linux machine, with
 * credentials set as properties rather than passed per call.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.LinuxSystem
{
    public interface ILinuxBrowser
    {
        string Username { get; set; }


        string Password { get; set; }


        Task<IList<MachineOsStatus>> CheckMachineOS(string startIp, string endIp);


        /// <summary>
        /// Returns a Tuple pairing the Result with a separate string.
        /// </summary>
        Task<Tuple<Result<AssetManagementWMIInformationDTO>, string>> GetLinuxMachineDetails(IProgress<string> progress, ExternalSystemMachine ip, CancellationToken token);
    }
}
