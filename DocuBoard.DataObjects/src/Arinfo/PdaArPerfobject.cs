namespace DocuBoard.DataObjects.Arinfo
{
    /// <summary>
    /// Device class of performance objects in the inventory data.
    /// </summary>
    public class PdaArPerfobject
    {
    }
}
