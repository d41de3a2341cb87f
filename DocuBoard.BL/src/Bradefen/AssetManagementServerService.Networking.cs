/*
 * Replaces the network adapter configuration records of the current device with those in the
 * shared wmiInformation field. Saving first awaits the delete routine, then saves each reported
 * configuration concurrently. The delete routine removes configurations by the device's logical
 * device id. It then clears four kinds of child records, namely IP addresses, DNS server search
 * orders, domain DNS suffix search orders and WINS server search orders, keyed by each reported
 * configuration's I3D.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.HDD;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Lan;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.LogicalDisk;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Main;
using TaldaLia.Bradefen.WebServices.Messages;
using DocuBoard.BL.Utilities;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Bradefen;
using Newtonsoft.Json.Linq;
using Zenvirix.MVVM.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        private async Task SaveNetworkAdapterConfiguration()
        {
            // Deletion has to finish before saving so the newly saved configurations are not
            // caught by the delete.
            await DeleteAssetManagementNetworkAdapterConfigurations();

            await wmiInformation.AssetManagementNetworkAdapterConfigurationDTO.EmptyIfNull().Select(async x =>
            await SaveAssetManagementNetworkAdapterConfiguration(x)).WhenAll();
        }

        private async Task DeleteAssetManagementNetworkAdapterConfigurations()
        {
            // Requires device.I3D to hold a value, since Value on a null nullable throws
            // InvalidOperationException.
            var filter = new AssetManagementNetworkAdapterConfigurationFilter()
            {
                Filter = new List<int>() { device.I3D.Value },
                Mode = FilterBy.LogicalDevice
            };

            var result = await this.nexthinkService.DeleteAssetManagementNetworkAdapterConfigurationByFilter(
                    filter);



            // Child records are keyed by the I3D values on the reported configurations, not by the
            // rows just deleted, so each reported configuration must carry an I3D for Value to
            // succeed.
            await wmiInformation.AssetManagementNetworkAdapterConfigurationDTO.EmptyIfNull().Select(async x =>
            await DeleteAssetManagementIpAddresses(new AssetManagementIpAddressFilter()
            {
                Filter = new List<int>()
                {
                    x.I3D.Value
                },
                Mode = FilterBy.NetworkAdapterConfigurationId
            })).WhenAll();

            // The four child passes run one after another, while the calls within each pass run
            // concurrently.
            await wmiInformation.AssetManagementNetworkAdapterConfigurationDTO.EmptyIfNull().Select(async x =>
            await DeleteAssetManagementDnsServerSearchOrders(new AssetManagementDnsServerSearchOrderFilter()
            {
                Filter = new List<int>()
                {
                    x.I3D.Value
                },
                Mode = FilterBy.NetworkAdapterConfigurationId
            })).WhenAll();

            await wmiInformation.AssetManagementNetworkAdapterConfigurationDTO.EmptyIfNull().Select(async x =>
            await DeleteAssetManagementDomainDnsSuffixSearchOrders(new AssetManagementDomainDnsSuffixSearchOrderFilter()
            {
                Filter = new List<int>()
                {
                    x.I3D.Value
                },
                Mode = FilterBy.NetworkAdapterConfigurationId
            })).WhenAll();

            // WINS entries use the method and filter for WINS server search orders, again with one
            // call per reported configuration.
            await wmiInformation.AssetManagementNetworkAdapterConfigurationDTO.EmptyIfNull().Select(async x =>
            await DeleteAssetManagementDomainWinsServerSearchOrders(new AssetManagementWinsServerSearchOrderFilter()
            {
                Filter = new List<int>()
                {
                    x.I3D.Value
                },
                Mode = FilterBy.NetworkAdapterConfigurationId
            })).WhenAll();
        }
    }
}
