using System;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Implementation.Services.SMNP;

/// <summary>
/// TelnetHelper class.
/// </summary>
public class TelenetHelper
{
    private readonly IInventoryLogger _logger;

    /// <summary>
    /// TelnetHelper
    /// </summary>
    /// <param name="logger"></param>
    public TelenetHelper(IInventoryLogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Gets the DeviceTelnetStatus by ipaddress and returns bool
    /// </summary>
    /// <param name="domain"></param>
    /// <param name="username"></param>
    /// <param name="password"></param>
    /// <param name="host"></param>
    /// <returns></returns>
    public bool GetDeviceTelnetStatus(string domain, string username, string password, string host)
    {
        var result = false;
        // The Telnet check only runs when the cross-domain logon succeeds; a failed logon returns
        // false, the same as a stopped service.
        using (var dhcpImpersonator = new Common.DHCPImpersonator(_logger))
        {
            if (dhcpImpersonator.CrossDomainLogOn(domain, username, password))
            {
                result = TelnetServiceStatus(host);
            }
        }

        return result;
    }

    /// <summary>
    /// Gets the TelnetServiceStatus by ipaddress and returns bool
    /// </summary>
    /// <param name="host"></param>
    /// <returns></returns>
    private bool TelnetServiceStatus(string host)
    {
        var result = false;
        try
        {
            // "TlntSvr" is the Windows service name of the Telnet server, queried on the remote
            // host.
            var serviceType = "TlntSvr";
            var service = new System.ServiceProcess.ServiceController(serviceType, host);
            // Any status other than Running, including StartPending or Paused, counts as false.
            result = service.Status == System.ServiceProcess.ServiceControllerStatus.Running;
        }
        catch (Exception ex)
        {
            // A missing service, an unreachable host or denied access all land here and yield
            // false rather than an exception.
            _logger.Fatal("Unexpected error with TelnetServiceStatus for host " + host, ex);
        }

        return result;
    }
}
