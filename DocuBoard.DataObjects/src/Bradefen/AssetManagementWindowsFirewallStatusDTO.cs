namespace DocuBoard.DataObjects.Bradefen
{
    public class AssetManagementWindowsFirewallStatusDTO
    {
    }
}
