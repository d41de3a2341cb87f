using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Inventory.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using WUApiLib;

namespace DocuBoard.Inventory.Common.Updates
{
    /// <summary>
    /// Lists the installed updates of a host through its Windows Update Agent, created over DCOM
    /// under the given domain login (on this machine without it). Dispose releases the agent session.
    /// </summary>
    public class RemoteWindowsUpdateHelper : IDisposable
    {
        private readonly string _domain;
        private readonly string _username;
        private readonly string _password;
        private readonly IInventoryLogger _logger;
        private IUpdateSession _session;

        public RemoteWindowsUpdateHelper(string domain, string username, string password, IInventoryLogger logger)
        {
            _domain = domain;
            _username = username;
            _password = password;
            _logger = logger;
        }

        public async Task<Result<List<AssetManagementPatchDTO>>> GetRemoteWindowsUpdates(string host, CancellationToken token)
        {
            bool isLocal = string.IsNullOrWhiteSpace(host) || await Utility.IsLocalMachineAsync(host).ConfigureAwait(false);
            return await Task.Run(() =>
            {
                try
                {
                    ISearchResult searchResult;
                    using (isLocal ? null : new RemoteImpersonator(_domain, _username, _password))
                    {
                        _session = isLocal
                            ? new UpdateSession()
                            : (IUpdateSession)Activator.CreateInstance(Type.GetTypeFromProgID("Microsoft.Update.Session", host, true));
                        searchResult = _session.CreateUpdateSearcher().Search("IsInstalled=1");
                    }

                    var patches = new List<AssetManagementPatchDTO>();
                    foreach (IUpdate update in searchResult.Updates)
                    {
                        if (token.IsCancellationRequested)
                        {
                            return Result<List<AssetManagementPatchDTO>>.AsError("Cancelled.");
                        }
                        patches.Add(new AssetManagementPatchDTO
                        {
                            UpdateID = update.Identity?.UpdateID,
                            Title = update.Title,
                            Description = update.Description,
                            KBArticleIDs = string.Join(", ", update.KBArticleIDs?.Cast<object>() ?? Enumerable.Empty<object>()),
                            LastDeploymentChangeTime = update.LastDeploymentChangeTime,
                            Status = searchResult.ResultCode.ToReadableString()
                        });
                    }
                    return Result<List<AssetManagementPatchDTO>>.AsSuccess(patches);
                }
                catch (Exception e)
                {
                    _logger.Error($"Reading the installed updates of '{host}' failed.", e);
                    return Result<List<AssetManagementPatchDTO>>.FromException(e);
                }
            }).ConfigureAwait(false);
        }

        public void Dispose()
        {
            if (_session != null && Marshal.IsComObject(_session))
            {
                Marshal.ReleaseComObject(_session);
            }
            _session = null;
        }
    }
}
