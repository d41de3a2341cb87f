/*
 * Turns an FTP encryption mode into localized display text for the UI. Explicit and implicit
 * TLS/SSL get their own labels.
 */
using DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Ftp;


namespace DocuBoard.WPF.Views.Settings.DriverDepot.Extensions
{
    public static class DriverDepotFtpEncryptionExtensions
    {
        /// <summary>
        /// The discard arm shares the None label, so any undefined value, such as
        /// (DriverDepotFtpEncryption)99, shows as no encryption instead of throwing.
        /// </summary>
        public static string ToReadableString(this DriverDepotFtpEncryption resultCode) => resultCode switch
        {
            DriverDepotFtpEncryption.Explicit => Resources.LocalizedStrings.DriverDepotFtpEncryptionExtensions_ToReadableString_TLSSSLExpliziteVerschlüsselung,
            DriverDepotFtpEncryption.Implicit => Resources.LocalizedStrings.DriverDepotFtpEncryptionExtensions_ToReadableString_TLSSSLImpliziteVerschlüsselung,
            DriverDepotFtpEncryption.None => Resources.LocalizedStrings.DriverDepotFtpEncryptionExtensions_ToReadableString_KeineVerschlüsselung,
            _ => Resources.LocalizedStrings.DriverDepotFtpEncryptionExtensions_ToReadableString_KeineVerschlüsselung
        };
    }
}
