using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.IIS.Contracts;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.BL.IIS
{
    /// <summary>
    /// Reads IIS servers over WinRM with the WebAdministration module: the server name, its websites
    /// and the MIME map of the server configuration.
    /// </summary>
    public class IISService : IIISService
    {
        private const string ServerNameScript = "Import-Module WebAdministration; [System.Net.Dns]::GetHostEntry($env:COMPUTERNAME).HostName";
        private const string WebsitesScript = "Import-Module WebAdministration; Get-Website | Select-Object Name";
        private const string MimeMapScript = "Import-Module WebAdministration; Get-WebConfiguration -PSPath 'MACHINE/WEBROOT/APPHOST' -Filter 'system.webServer/staticContent/mimeMap' | ForEach-Object { [PSCustomObject]@{ mimeType = $_.mimeType } }";

        public string IPAddress { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// One result per machine, in list order; a machine that cannot be read gives an error result.
        /// </summary>
        public Task<List<Result<AssetManagementIISServerDTO>>> FetchIISServerDetailAsync(IList<ExternalSystemMachine> ipAddresses, IProgress<string> progress, CancellationToken token)
        {
            return Task.Run(() =>
            {
                var results = new List<Result<AssetManagementIISServerDTO>>();
                foreach (var machine in ipAddresses)
                {
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                    progress?.Report(machine.IpAddressOrHostname);
                    results.Add(ReadServer(machine));
                }
                return results;
            }, token);
        }

        private static Result<AssetManagementIISServerDTO> ReadServer(ExternalSystemMachine machine)
        {
            var name = RemoteScript.Run(machine.IpAddressOrHostname, machine.Domain, machine.UserName, machine.Password, ServerNameScript);
            if (name.IsError)
            {
                return Result<AssetManagementIISServerDTO>.AsError(name);
            }
            var websites = RemoteScript.Run(machine.IpAddressOrHostname, machine.Domain, machine.UserName, machine.Password, WebsitesScript);
            if (websites.IsError)
            {
                return Result<AssetManagementIISServerDTO>.AsError(websites);
            }
            var mimeMaps = RemoteScript.Run(machine.IpAddressOrHostname, machine.Domain, machine.UserName, machine.Password, MimeMapScript);
            if (mimeMaps.IsError)
            {
                return Result<AssetManagementIISServerDTO>.AsError(mimeMaps);
            }

            return Result<AssetManagementIISServerDTO>.AsSuccess(new AssetManagementIISServerDTO
            {
                ServerName = name.Data.FirstOrDefault()?.BaseObject as string ?? machine.IpAddressOrHostname,
                AssetManagementIISWebsiteList = websites.Data.Select(w => new AssetManagementIISWebsiteDTO { Name = w.Text("Name") }).ToList(),
                AssetManagementIISMimeMapSettingList = mimeMaps.Data.Select(m => new AssetManagementIISMimeMapSettingDTO { MimeType = m.Text("mimeType") }).ToList()
            });
        }

        /// <summary>
        /// Lists the websites of <paramref name="hostname"/> with the login set on this service.
        /// </summary>
        public Task<Result> TestIISServerConnection(string hostname)
        {
            return Task.Run<Result>(() =>
            {
                string domain = null, user = UserName;
                if (user != null && user.Contains(@"\"))
                {
                    domain = user.Split('\\').First();
                    user = user.Split('\\').Last();
                }
                var websites = RemoteScript.Run(hostname, domain, user, Password, WebsitesScript);
                return websites.IsError ? Result.AsError(websites.Message) : Result.AsSuccess();
            });
        }
    }
}
