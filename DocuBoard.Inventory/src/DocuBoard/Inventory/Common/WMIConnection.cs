using System;
using System.Management;
using System.Threading;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Common
{
    /// <summary>
    /// Starts command lines on a host through WMI (Win32_Process.Create in root\CIMV2) with the
    /// domain login given to <see cref="Initialize"/>.
    /// </summary>
    public class WMIConnection
    {
        /// <summary>
        /// The exit code of a result whose process did not end within the time limit.
        /// </summary>
        public const int TimeoutExitCode = 375444;

        private readonly IInventoryLogger _logger;
        private ManagementScopeHelper _scopeHelper;

        public WMIConnection(IInventoryLogger logger)
        {
            _logger = logger;
        }

        public void Initialize(string domain, string username, string password, string hostOrIp)
        {
            _scopeHelper = new ManagementScopeHelper(domain, username, password, hostOrIp);
        }

        /// <summary>
        /// Starts <paramref name="commandLine"/> and returns once it is started. With
        /// <paramref name="waitForExecute"/> or <paramref name="waitForProcessEnd"/> it then looks every
        /// <paramref name="pollIntervalInSeconds"/> seconds whether the process still runs and returns
        /// when it has ended; after <paramref name="timeoutInMilliseconds"/> or on cancellation it
        /// returns an error with <see cref="TimeoutExitCode"/>.
        /// </summary>
        public Result ExecuteRemoteProcess(string commandLine, CancellationToken token, bool waitForExecute = false, int timeoutInMilliseconds = 600000, int pollIntervalInSeconds = 1, bool waitForProcessEnd = false)
        {
            var scope = _scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync("CIMV2").GetAwaiter().GetResult();
            if (scope.IsError)
            {
                return scope;
            }

            try
            {
                uint processId;
                using (var processClass = new ManagementClass(scope.Data, new ManagementPath("Win32_Process"), null))
                {
                    ManagementBaseObject inParams = processClass.GetMethodParameters("Create");
                    inParams["CommandLine"] = commandLine;
                    ManagementBaseObject outParams = processClass.InvokeMethod("Create", inParams, null);
                    uint returnValue = Convert.ToUInt32(outParams["ReturnValue"]);
                    if (returnValue != 0)
                    {
                        return Result.AsError($"Win32_Process.Create returned {returnValue} for '{commandLine}'.", null, (int)returnValue);
                    }
                    processId = Convert.ToUInt32(outParams["ProcessId"]);
                }

                if (!waitForExecute && !waitForProcessEnd)
                {
                    return Result.AsSuccess();
                }

                DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutInMilliseconds);
                var query = new ObjectQuery($"SELECT ProcessId FROM Win32_Process WHERE ProcessId = {processId}");
                while (true)
                {
                    using (var searcher = new ManagementObjectSearcher(scope.Data, query))
                    using (var running = searcher.Get())
                    {
                        if (running.Count == 0)
                        {
                            return Result.AsSuccess();
                        }
                    }
                    if (token.IsCancellationRequested || DateTime.UtcNow >= end)
                    {
                        return Result.AsError($"The process '{commandLine}' did not end in time.", null, TimeoutExitCode);
                    }
                    token.WaitHandle.WaitOne(TimeSpan.FromSeconds(Math.Max(1, pollIntervalInSeconds)));
                }
            }
            catch (Exception e)
            {
                _logger.Error($"Starting '{commandLine}' through WMI failed.", e);
                return Result.FromException(e);
            }
        }
    }
}
