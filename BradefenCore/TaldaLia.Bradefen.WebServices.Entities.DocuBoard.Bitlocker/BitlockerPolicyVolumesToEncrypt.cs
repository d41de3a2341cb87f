namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public enum BitlockerPolicyVolumesToEncrypt
    {
        All
    }
}
