using DocuBoard.DataObjects.Entities;

namespace DocuBoard.Contracts.Backup
{
    /// <summary>
    ///     Backup Service
    /// </summary>
    public interface IBackupSettingsService
    {
        /// <summary>
        ///     Erhalte die Einstellungen des Backup-Produktes.
        ///     Wird kein Backup-Produkt gewählt, sind alle Variablen null.
        /// </summary>
        BackupSettings GetBackupSettings();

        /// <summary>
        ///     Sichert die Einstellungen des Backup-Produktes
        /// </summary>
        void SaveBackupSettings(BackupSettings settings);
    }

    /// <summary>
    /// Alle unterstützten Backup-Produkte
    /// </summary>
    public enum SupportedBackupProducts
    {
        /// <summary>
        /// The order of the members gives the implicit values, counting up from zero.
        /// </summary>
        Veeam,
        /// <summary>
        /// Reordering or inserting members would shift the values of the ones after them.
        /// </summary>
        Symantec,
        /// <summary>
        /// Add new products at the end so existing values stay the same.
        /// </summary>
        Arcserve,
        /// <summary>
        /// Acronis has the implicit value three.
        /// </summary>
        Acronis,
        ArchiTIRIS,
        Unitrend
    }
}
