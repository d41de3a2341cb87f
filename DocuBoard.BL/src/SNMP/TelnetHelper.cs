/*
 * Reports whether a Windows service, named by the Telnetsrv setting, is running on a remote host,
 * after a cross-domain logon through DHCPImpersonator. GetDeviceTelnetStatus queries the service
 * only if the logon succeeds, and does so inside the using block while the impersonator is still
 * alive.
 */
using DocuBoard.BL.DHCP;
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceProcess;

namespace DocuBoard.BL.SNMP
{
    public class TelnetHelper
    {
        public bool GetDeviceTelnetStatus(string Domain, string Username, string Password, string host)
        {
            bool status = false;
            try
            {
                using (DHCPImpersonator impersonator = new DHCPImpersonator())
                {
                    // A failed logon leaves status false without querying the host.
                    bool ImpersonationResult = impersonator.CrossDomainLogOn(Domain, Username, Password);
                    if (ImpersonationResult)
                    {
                        status = TelnetServiceStatus(host);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows, so impersonator errors reach the caller, whereas query errors below
                // are logged and become false.
                throw;
            }
            return status;
        }
        private bool TelnetServiceStatus(string host)
        {
            bool status = false;
            try
            {
               
                string tlsrv = SettingsRepositoryProxy.Instance.SettingsRepository.Telnetsrv;
                ServiceController tnserver = new ServiceController(tlsrv,host);
                
                // Any other state, including paused or pending ones, yields false.
                if (tnserver.Status == ServiceControllerStatus.Running)
                {
                    status = true;
                }
            }
            catch (Exception ex)
            {
              // Errors from the lookup or status query, such as an unknown service name or
              // unreachable host, are logged and give false.
              Logging.DocuBoardLogging.DocuBoardBllLogger.Fatal("unable to check the Device Telnet Status:" + host, ex);

            }
            return status;
        }
    }
}
