using System.Globalization;
using System.Resources;

namespace DocuBoard.WPF.Views.CometBackup.Resources
{
    /// <summary>
    /// Texts of the Comet backup views (CometBackupResources.resx).
    /// </summary>
    public static class CometBackupResources
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager =>
            resourceManager ??= new ResourceManager("DocuBoard.WPF.Views.CometBackup.Resources.CometBackupResources", typeof(CometBackupResources).Assembly);

        public static CultureInfo Culture { get; set; }

        public static string Default => ResourceManager.GetString("Default", Culture);

        public static string CommandType_Other => ResourceManager.GetString("CommandType_Other", Culture);

        public static string AddCommand_Command_hinzufügen => ResourceManager.GetString("AddCommand_Command_hinzufügen", Culture);
    }
}
