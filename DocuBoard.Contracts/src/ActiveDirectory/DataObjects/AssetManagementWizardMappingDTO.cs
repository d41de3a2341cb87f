namespace DocuBoard.Contracts.ActiveDirectory.DataObjects
{
    /// <summary>
    /// One property mapping of a directory scan entry (ActiveDirectoryInfo.LstPropertyKeyValueCollection).
    /// No caller reads its values yet.
    /// </summary>
    public class AssetManagementWizardMappingDTO
    {
    }
}
