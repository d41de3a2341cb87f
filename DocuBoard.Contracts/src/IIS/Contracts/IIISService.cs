using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.IIS.Contracts
{
    /// <summary>
    /// Address and credentials are settable properties, so they are state shared across calls on
    /// one instance.
    /// </summary>
    public interface IIISService
    {
        string IPAddress { get; set; }

        string UserName { get; set; }

        string Password { get; set; }

        /// <summary>
        /// FetchIISServerDetailAsync() method is to find list of IISServer by using an ip
        /// </summary>
        /// <param name="ipAddresses"></param>
        Task<List<Result<AssetManagementIISServerDTO>>> FetchIISServerDetailAsync(IList<ExternalSystemMachine> ipAddresses, IProgress<String> progress, CancellationToken token);

        /// <summary>
        /// TestIISServerConnection will create a IIS server object and return the result
        /// </summary>
        /// <param name="hostname"></param>
        /// <returns></returns>
        Task<Result> TestIISServerConnection(string hostname);
    }
}
