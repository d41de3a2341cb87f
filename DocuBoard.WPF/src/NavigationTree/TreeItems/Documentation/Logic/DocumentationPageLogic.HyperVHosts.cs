/*
 * Loads a customer's Hyper-V hosts from the HV server service, resolved through Caliburn's IoC
 * container, and flattens each host into a dynamic ExpandoObject row. Each row holds the id,
 * device name, status text and values from the host's first settings entry. A failed or null
 * service result becomes an error result carrying the trimmed message.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.Documentation;
using Bradefen.Interfaces.BL;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.HyperV.Enums;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        private async Task<Result<List<Object>>> GetHyperVHosts(Int32 customerI3D)
        {
            var hostsResult = await Caliburn.Micro.IoC.Get<IAssetManagementHvServerService>().GetAllAssetManagementHVSystemServiceDocumentationOverviewByCustomer(customerI3D);
            if (hostsResult == null || hostsResult.IsError)
            {
                // A null service result gives an error with a null message.
                return Result<List<Object>>.AsError(hostsResult?.Message?.Trim());
            }

            var hosts = new List<ExpandoObject>();
            foreach (var host in hostsResult.Data)
            {
                dynamic item = new ExpandoObject();
                item.I3D = host.I3D;
                item.Name = host.DeviceName;
                var status = String.Empty;
                // If OperationalStatus has no value, reading Value throws, and the empty catch
                // leaves Status as an empty string.
                try
                {
                    status = ((OperationalStatus)host.OperationalStatus.Value).ToString();
                }
                catch { }
                item.Status = status;
                // Only the first settings entry is read; a null or empty list leaves all five
                // settings fields null.
                item.DefaultExternalDataRoot = host.AssetManagementHVSystemServiceSettingDtos?.FirstOrDefault()?.DefaultExternalDataRoot;
                item.DefaultVirtualHardDiskPath = host.AssetManagementHVSystemServiceSettingDtos?.FirstOrDefault()?.DefaultVirtualHardDiskPath;
                item.MinimumMacAddress = host.AssetManagementHVSystemServiceSettingDtos?.FirstOrDefault()?.MinimumMacAddress;
                item.MaximumMacAddress = host.AssetManagementHVSystemServiceSettingDtos?.FirstOrDefault()?.MaximumMacAddress;
                item.NumaSpanningEnabled = host.AssetManagementHVSystemServiceSettingDtos?.FirstOrDefault()?.NumaSpanningEnabled;
                hosts.Add(item);
            }

            // The rows are cast to Object so the result matches the List<Object> return type.
            return Result<List<Object>>.AsSuccess(hosts.Cast<Object>().ToList());
        }
    }
}
