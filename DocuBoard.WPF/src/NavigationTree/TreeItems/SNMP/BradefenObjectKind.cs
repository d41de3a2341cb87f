using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP
{
    /// <summary>
    /// The object kind of SNMP devices, as the numeric kind the comments, documents and ratings are stored under.
    /// </summary>
    internal enum BradefenObjectKind
    {
        AssetManagementSNMP = BradefenObjectKindNumeric.AssetManagementSNMP
    }
}
