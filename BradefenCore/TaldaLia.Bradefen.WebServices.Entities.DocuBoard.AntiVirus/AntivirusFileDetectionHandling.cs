namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public enum AntivirusFileDetectionHandling
    {
        Enabled,
        DisinfectAndCopyToQuarantine,
        MoveToQuarantine,
        Delete,
        BlockFileAccess
    }
}
