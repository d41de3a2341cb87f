using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content
{
    /// <summary>
    /// The object kinds the network overview reads device comments under.
    /// </summary>
    internal enum ObjectKindDT
    {
        AssetManagementDevice = BradefenObjectKindNumeric.AssetManagementDevice,
        AssetManagementSnmpDetail = BradefenObjectKindNumeric.AssetManagementSnmpDetail
    }
}
