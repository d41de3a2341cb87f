/*
 * Gathers a customer's virtual LUNs by walking from customer to VM hosts, from hosts to their
 * virtual machines, and then to the LUN details for those machines. LUN rows that share a serial
 * number are merged into one dynamic row whose VMName lists each attached machine. Any failed
 * service call returns that call's error message instead of a partial list.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Interfaces.BL;
using DocuBoard.Contracts.Bradefen;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        private async Task<Result<List<dynamic>>> GetLuns(int customerI3D)
        {
            var hostsResult = await IoC.Get<IAssetManagementVmServerService>().GetAllAssetManagementVmHostByCustomer(customerI3D);
            if (hostsResult.IsError)
                return Result<List<dynamic>>.AsError(hostsResult.Message);

            // No host data is treated as an empty result, not as an error.
            if (hostsResult.Data == null)
                return Result<List<dynamic>>.AsSuccess(new List<dynamic>());

            // Machine lookups for all hosts run at once; Task.WhenAll keeps the results in host
            // order, so the loop below returns the first error in that order.
            var machineResults = await Task.WhenAll(hostsResult.Data.Select(x => IoC.Get<IAssetManagementVmServerService>().GetAllAssetManagementVmMachineByVmHost(x.I3D)));

            foreach (var machineResult in machineResults)
                if (machineResult.IsError)
                    return Result<List<dynamic>>.AsError(machineResult.Message);

            // A host whose machine list is null adds no machines.
            var allMachines = machineResults.Where(x => x.Data != null).SelectMany(x => x.Data).ToList();

            var lunsResult = await IoC.Get<IAssetManagementHvServerService>().GetAssetManagementVirtualLunsDetailsByFilter(new AssetManagementVirtualLunsRequestDTO
            {
                Filter = new AssetManagementVirtualLunsFilter
                {
                    VirtualMachineI3Ds = allMachines.Select(x => x.I3D).ToList()
                }
            });

            if (lunsResult.IsError)
                return Result<List<dynamic>>.AsError(lunsResult.Message);

            var luns = new List<ExpandoObject>();

            foreach (var lun in lunsResult.Data.Result.ToList())
            {
                // Rows are matched on their SerialNumber text, so a LUN on vm1 and again on vm2
                // becomes one row with VMName "vm1 | vm2".
                dynamic finalLun = luns.FirstOrDefault(x => ((IDictionary<string, object>)x)["SerialNumber"].ToString() == lun.SerialNumber);
                if (finalLun == null)
                {
                    finalLun = lun.ToExpandoObject();
                    // A LUN whose machine is not found gets an empty VMName.
                    finalLun.VMName = allMachines.FirstOrDefault(x => x.I3D == lun.VirtualMachineI3D)?.VMName ?? "";
                    luns.Add(finalLun);
                }
                else
                    finalLun.VMName = finalLun.VMName + " | " + allMachines.FirstOrDefault(x => x.I3D == lun.VirtualMachineI3D)?.VMName ?? "";
            }

            return Result<List<dynamic>>.AsSuccess(luns.Cast<object>().ToList());
        }
    }
}
