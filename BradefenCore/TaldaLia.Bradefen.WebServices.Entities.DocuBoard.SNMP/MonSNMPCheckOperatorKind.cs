namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    public enum MonSNMPCheckOperatorKind
    {
        LowerHigher,
        HigherLower,
        Boolean
    }
}
