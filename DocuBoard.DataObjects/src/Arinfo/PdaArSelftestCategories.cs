namespace DocuBoard.DataObjects.Arinfo
{
    /// <summary>
    /// Device class of self-test categories in the inventory data.
    /// </summary>
    public class PdaArSelftestCategories
    {
    }
}
