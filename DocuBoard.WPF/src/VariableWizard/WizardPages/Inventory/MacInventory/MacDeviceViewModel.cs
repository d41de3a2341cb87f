/*
 * Holds one hand-entered Mac device for the Mac inventory page: an address or hostname, a user and
 * password, and a tri-state validity flag. Validate only checks that an address or hostname was
 * entered, records the outcome in IsValid, and returns a Result carrying a localized error text.
 * GetIPAddress resolves a hostname through DNS and prefers an IPv4 address that answers a ping.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using System.Linq;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.MacInventory
{
  public class MacDeviceViewModel : PropertyChangedBase
  {
    private string _ipAddressOrHostname;
    private string _username;
    private string _password;
    /// <summary>
    /// Null means not validated yet; true or false reflects the outcome of the last Validate call.
    /// </summary>
    private bool? _isValid = null;

    public string IpAddressOrHostname
    {
      get { return _ipAddressOrHostname; }
      set { Set( ref _ipAddressOrHostname, value); }
    }

    public string Username
    {
      get { return _username; }
      set { Set(ref _username, value); }
    }

    public string Password
    {
      get { return _password; }
      set { Set(ref _password, value); }
    }

    public bool? IsValid
    {
      get => _isValid;
      private set
      {
        _isValid = value;
        NotifyOfPropertyChange(nameof(IsValid));
      }
    }

    public Result Validate()
    {
      // Set to false first, so the early return below leaves false rather than the previous
      // outcome.
      IsValid = false;
      if (string.IsNullOrWhiteSpace(IpAddressOrHostname))
      {
        return Result.AsError(LocalizedStrings.MacDeviceViewModel_Validate_EsWurdeKeineIPAdresseUndKeinHostnamenAngegeben);
      }

      IsValid = true;
      return Result.AsSuccess();
    }

    private async Task<Result<IPAddress>> GetIPAddress(string hostname)
    {
      //Try find first Internetwork address
      try
      {
        // Any DNS failure throws here; the catch below logs it and turns it into an error Result.
        var host = Dns.GetHostEntry(hostname);

#pragma warning disable CA1416
        // Fallback choice: the first IPv4 entry, kept if none of the IPv4 entries answers a ping.
        // For example, if addresses A and B are both IPv4 and only B answers, B is returned; if
        // neither answers, A is returned.
        var ip = host.AddressList.FirstOrDefault(x => x.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
#pragma warning restore CA1416
#pragma warning disable CA1416
        if (host.AddressList.Any(x => x.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
#pragma warning restore CA1416
        {
          foreach (var ipAddress in host.AddressList.Where(x =>
            x.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
          {
            var ping = new Ping();
            if (await ping.TryPingAsync(ipAddress.ToString(), false))
            {
              ip = ipAddress;
              break;
            }
          }
        }

        // Null only when DNS returned no IPv4 address at all, so a host with only IPv6 addresses
        // ends here.
        if (ip == null)
        {
          return Result<IPAddress>.AsError(
            LocalizedStrings.MacDeviceViewModel_GetIPAddress_IPAdresseKonnteNichtErmitteltWerden);
        }

        return Result<IPAddress>.AsSuccess(ip);
      }
      catch (Exception e)
      {
        DocuBoardLogging.DocuBoardBllLogger.Error(e.Message, e);
        return Result<IPAddress>.AsError(e.Message);
      }
    }
    
  }
}
