/*
 * Enumerates the two Bitdefender login variants, GZLogin and GZIdentity.
 */
namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    public enum LoginType
    {
        GZLogin,
        GZIdentity
    }
}
