using System;
using System.Management;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Common.Dalrotia.Extensions;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace DocuBoard.Inventory.Common.Dalrotia.Export
{
    /// <summary>
    /// The part of the antivirus configuration that is kept in the product's WMI namespace rather
    /// than in its ini files: the firewall profiles (as the JSON of DalrotiaFirewallExtensions), the
    /// protected-area password, and the switch that makes the product load its ini files anew.
    /// </summary>
    public class DalrotiaConfigurationWmiHelper
    {
        private const string DalrotiaNamespace = @"CIMV2\Applications\Dalrotia_AntiVir";
        private const string ConfigClass = "Config_Info";
        private const string FirewallSection = "FIREWALL";
        private const string FirewallKey = "ManagedFirewall";

        private readonly ManagementScopeHelper _scopeHelper;
        private readonly IInventoryLogger _logger;
        private readonly IBradefenLocalization _localization;

        public DalrotiaConfigurationWmiHelper(string domain, string username, string password, string hostname, IInventoryLogger logger, IBradefenLocalization localization)
        {
            _scopeHelper = new ManagementScopeHelper(domain, username, password, hostname);
            _logger = logger;
            _localization = localization;
        }

        /// <summary>
        /// Fills the firewall flags of <paramref name="configuration"/> from the product; an empty
        /// value gives the product's defaults.
        /// </summary>
        public async Task<Result<AssetManagementDalrotiaConfigurationDTO>> ReadConfiguration(AssetManagementDalrotiaConfigurationDTO configuration)
        {
            var value = await InvokeAsync("GetConfigValue", ("Section", FirewallSection), ("Key", FirewallKey)).ConfigureAwait(false);
            if (value.IsError)
            {
                return Result<AssetManagementDalrotiaConfigurationDTO>.FromResult(value);
            }

            Convert.ToString(value.Data?["Value"]).DalrotiaIniStringToDalrotiaFirewallSettings(_logger).FillDalrotiaConfigurationDto(configuration);
            return Result<AssetManagementDalrotiaConfigurationDTO>.AsSuccess(configuration);
        }

        /// <summary>
        /// The installed product (Product_Info.Product_ID).
        /// </summary>
        public async Task<Result<DalrotiaProductVersionEnum>> GetDalrotiaProduct()
        {
            var scope = await _scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(DalrotiaNamespace).ConfigureAwait(false);
            if (scope.IsError)
            {
                return Result<DalrotiaProductVersionEnum>.FromResult(scope);
            }

            try
            {
                using (var searcher = new ManagementObjectSearcher(scope.Data, new ObjectQuery("select Product_ID from Product_Info")))
                using (var results = searcher.Get())
                {
                    foreach (ManagementBaseObject item in results)
                    {
                        return Result<DalrotiaProductVersionEnum>.AsSuccess((DalrotiaProductVersionEnum)Convert.ToInt32(item["Product_ID"]));
                    }
                }
                return Result<DalrotiaProductVersionEnum>.AsError(_localization.GetLocalizedString("22256", "Folgende WMI Klasse konnte nicht gefunden werden: ") + "Product_Info");
            }
            catch (Exception e)
            {
                _logger.Error("Reading Product_Info failed.", e);
                return Result<DalrotiaProductVersionEnum>.FromException(e);
            }
        }

        /// <summary>
        /// Makes the product load the ini files written before as its active configuration.
        /// </summary>
        public async Task<Result> SetActiveConfig()
        {
            return await InvokeAsync("SetActiveConfig").ConfigureAwait(false);
        }

        /// <summary>
        /// Writes the firewall flags of <paramref name="configuration"/> to the product.
        /// </summary>
        public async Task<Result> SetOnlyWmiPropertiesByConfiguration(AssetManagementDalrotiaConfigurationDTO configuration)
        {
            string firewall = new DalrotiaFirewallSettings(configuration).DalrotiaFirewallSettingsToDalrotiaIniString();
            return await InvokeAsync("SetConfigValue", ("Section", FirewallSection), ("Key", FirewallKey), ("Value", firewall)).ConfigureAwait(false);
        }

        /// <summary>
        /// Sets the password of the product's protected areas; an empty password removes it.
        /// </summary>
        public async Task<Result> SetProtectedAreaPassword(string password)
        {
            return await InvokeAsync("SetPassword", ("Password", password)).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls a static method of the configuration class; a return value other than 0 is an
        /// error. The out parameters come back as data.
        /// </summary>
        private async Task<Result<ManagementBaseObject>> InvokeAsync(string method, params (string name, object value)[] args)
        {
            var scope = await _scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(DalrotiaNamespace).ConfigureAwait(false);
            if (scope.IsError)
            {
                return Result<ManagementBaseObject>.FromResult(scope);
            }

            try
            {
                using (var configClass = new ManagementClass(scope.Data, new ManagementPath(ConfigClass), null))
                {
                    ManagementBaseObject inParams = configClass.GetMethodParameters(method);
                    foreach (var (name, value) in args)
                    {
                        inParams[name] = value;
                    }

                    ManagementBaseObject outParams = await Task.Run(() => configClass.InvokeMethod(method, inParams, null)).ConfigureAwait(false);
                    int returnValue = Convert.ToInt32(outParams?["ReturnValue"] ?? 0);
                    return returnValue == 0
                        ? Result<ManagementBaseObject>.AsSuccess(outParams)
                        : Result<ManagementBaseObject>.AsError($"{ConfigClass}.{method} returned {returnValue}.", returnValue);
                }
            }
            catch (Exception e)
            {
                _logger.Error($"{ConfigClass}.{method} failed.", e);
                return Result<ManagementBaseObject>.FromException(e);
            }
        }
    }
}
