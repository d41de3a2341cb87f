/*
 * Holds registry subkey paths, given without a hive, for locations where Windows keeps startup
 * entries and shell folder settings.
 */
namespace DocuBoard.BL.StartupProgram
{
    class RegistryStartUpType
    {
        public const string HKCommonRunServiceOnce = @"Software\Microsoft\Windows\CurrentVersion\RunServicesOnce";
        public const string HKCommonRunService = @"Software\Microsoft\Windows\CurrentVersion\RunServices";
        public const string HKCommonRunOnce = @"Software\Microsoft\Windows\CurrentVersion\RunOnce";
        public const string HKCommonRun = @"\Software\Microsoft\Windows\CurrentVersion\Run";
        public const string HKCommonRunOnceEx = @"Software\Microsoft\Windows\CurrentVersion\RunOnceEx";
        /// <summary>
        /// Wow6432Node paths reach the 32-bit registry view on 64-bit Windows, where entries
        /// written by 32-bit programs are stored.
        /// </summary>
        public const string HKLMRunOnce32_64 = @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\RunOnce";
        public const string HKLMRun32_64 = @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Run";
        public const string HKLMRunOnceEx32_64 = @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\RunOnceEx";
        /// <summary>
        /// StartupApproved is the Explorer key in which Windows records whether each startup entry
        /// is enabled.
        /// </summary>
        public const string BASE_STARTUP = @"\Software\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved";
        public const string BASE_STARTUP_Win7 = @"SOFTWARE\Microsoft\Shared Tools\MSConfig\startupreg";
        /// <summary>
        /// MACHINE_COMMON and USER_COMMON are the same string, so the hive a caller opens decides
        /// whether machine or user shell folders are read.
        /// </summary>
        public const string MACHINE_COMMON = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
        public const string USER_COMMON = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
        public const string MACHINE_ROOT = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        public const string CURRENTUSER_SID = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileGuid";
    }
}
