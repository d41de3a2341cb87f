/*
 * Builds a flat list of one customer's Hyper-V virtual switches as dynamic rows. It fetches the
 * customer's Hyper-V service documentation overview, flattens each service's settings into their
 * virtual switches, and maps each switch into an ExpandoObject. A null or failed fetch becomes an
 * error result carrying the trimmed message.
 */
#nullable disable
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.BL;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.HyperV.Enums;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic;

public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
{
    #region HyperV - Virtual Switches

    private async Task<Result<List<object>>> GetHyperVSwitches(int customerI3D)
    {
        var assetManagementHvServerService = IoC.Get<IAssetManagementHvServerService>();
        var hvServiceResult = await assetManagementHvServerService.GetAllAssetManagementHVSystemServiceDocumentationOverviewByCustomer(customerI3D);
        if (hvServiceResult == null || hvServiceResult.IsError) return Result<List<object>>.AsError(hvServiceResult?.Message?.Trim());

        // A null settings or switch collection counts as empty, and a switch listed under several
        // settings is kept once, by its first occurrence with that I3D.
        var switches = hvServiceResult.Data.Select(x => x.AssetManagementHVSystemServiceSettingDtos)?.SelectMany(x => x ?? new List<AssetManagementHVSystemServiceSettingDTO>())?.Select(x => x.AssetManagementHVVirtualSwitchDtos)?.SelectMany(x => x ?? new List<AssetManagementHVVirtualSwitchDTO>())?.DistinctBy(x => x.I3D)?.ToList();
        if (switches == null) return Result<List<object>>.AsSuccess(new List<object>());

        var switchList = new List<ExpandoObject>();

        foreach (var selectedSwitch in switches)
        {
            dynamic item = new ExpandoObject();

            item.I3D = selectedSwitch.I3D;
            item.Node = selectedSwitch.ElementName;
            item.Description = selectedSwitch.Description;
            item.Name = selectedSwitch.Name;
            // The empty default remains if the enum conversion below throws. Enabled follows the
            // same pattern.
            item.Health = "";
            try { item.Health = ((HealthState)selectedSwitch.HealthState).ToString(); } catch { }

            item.Enabled = "";
            try { item.Enabled = ((EnabledState)selectedSwitch.EnabledDefault).ToString(); } catch { }

            item.Status = selectedSwitch.Status;

            switchList.Add(item);
        }

        // Each ExpandoObject is upcast to object, and its members stay reachable through dynamic
        // access.
        return Result<List<object>>.AsSuccess(switchList.Cast<object>().ToList());
    }

    #endregion
}
