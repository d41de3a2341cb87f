namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public enum CheckToBundleAssignmentStatus
    {
        None,
        WasJustRemovedFromBundleAndChecksCloned
    }
}
