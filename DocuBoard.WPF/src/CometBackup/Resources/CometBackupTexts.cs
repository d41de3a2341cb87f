namespace DocuBoard.WPF.Views.CometBackup
{
    /// <summary>Window titles of the backup views.</summary>
    public static class Captions
    {
        public static string RetentionRangeTitle => "Retention range";
        public static string SelectVault => "Select storage vault";
        public static string StorageVaults => "Storage vaults";
        public static string NewStorage => "New storage ";
    }

    /// <summary>Message texts of the backup views.</summary>
    public static class Texts
    {
        public static string REMOVE_STORAGE_VAULT => "Do you want to remove the storage vault?";
    }

    public static class Strings
    {
        public const string OpeningParenthesis = " (";
        public const string NewParentheses = "new";
        public const string ClosingParenthesis = ")";
        public const string EmptyString = "";
    }

    public static class Labels
    {
        public static string Achtung => "Achtung";
    }

    public static class BaseStrings
    {
        public static string Error => DocuBoard.WPF.Resources.LocalizedStrings.Error;
    }

    public static class MessageTitles
    {
        public static string Error => DocuBoard.WPF.Resources.LocalizedStrings.Error;
    }

    /// <summary>Texts of the engine selection and the retention dialogs; the Engine keys are the engine ids a new item gets.</summary>
    public static class StringResources
    {
        public const string EngineComet = "file:winvss";
        public const string EngineFiles = "file:winfile";
        public const string EngineHyperV = "file:hv";
        public static string EngineCometTextInfo => "Windows system (VSS writers)";
        public static string EngineFilesInfo => "Files and folders";
        public static string EngineHyperVInfo => "Hyper-V";
        public static string EngineSelectWindow => "Select backup type";
        public static string MachineName => "Backup ";
        public static string AffectSubvaultsQuestion => "Apply the change to the sub-vaults as well?";
        public static string AffectSubvaultsQuestionQuestion => "Sub-vaults";
        public static string RemoveRangeQuestion => "Do you want to remove the retention range?";
        public static string RemoveRangeQuestionQuestion => "Remove retention range";
    }

    /// <summary>Engine property keys and values of disk image and Hyper-V items.</summary>
    public static class CometBackupWorker
    {
        public const string DISK_N = "DISK_";
        public const string ENTIRE_MACHINE = "ENTIRE_MACHINE";
        public const string FORENSIC_MODE = "FORENSIC_MODE";
        public const string FORENSIC_MODE_TRUE = "true";
        public const string MACHINE_LIST = "MACHINE_LIST";
        public const string MACHINE_N = "MACHINE_{0}";
    }

    /// <summary>Stored object types and the path separator of restore browsing.</summary>
    public static class ConstantsRmm
    {
        public const string DirectoryText = "dir";
        public const string FileFileText = "file";
        public const string FileSystemText = "file";
        public const string DiksImageFilesystemText = "filesystem";
        public const string SystemOrdnerText = "System";
        public const string BackupSourceSeperator = "/";
    }
}
