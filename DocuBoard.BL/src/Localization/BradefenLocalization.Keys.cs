namespace DocuBoard.BL.Localization
{
    /// <summary>
    /// Keys named by their place in the language file; each key is its path.
    /// </summary>
    public partial class BradefenLocalization
    {
        /// <summary>
        /// A numeric text id is a key of the language file like any other; a missing id falls back
        /// to the id itself, as a missing key does.
        /// </summary>
        public string GetLocalizedString(int id)
        {
            return GetLocalizedString(id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static class DocuBoardCentral
        {
            public static class VariableWizard
            {
                public static class Actions
                {
                    public static class Uninstallation
                    {
                        public static class UninstallSoftwareEndAction
                        {
                            private const string Path = "DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.";
                            public const string AssetManagementServer = Path + nameof(AssetManagementServer);
                            public const string ErrorWhileGettingAMAppFrom = Path + nameof(ErrorWhileGettingAMAppFrom);
                            public const string UninstallSoftware = Path + nameof(UninstallSoftware);
                            public const string UninstallingApplications = Path + nameof(UninstallingApplications);
                            public const string UninstallingDifferentApplicationsOnComputers = Path + nameof(UninstallingDifferentApplicationsOnComputers);
                            public const string UninstallingSoftwareOnDevice = Path + nameof(UninstallingSoftwareOnDevice);
                        }
                    }
                }
            }
        }

        public static class Core
        {
            public static class VariableWizardActions
            {
                public const string TaskFinishedSuccessfully = "Core.VariableWizardActions." + nameof(TaskFinishedSuccessfully);

                public static class TaskCancelationTexts
                {
                    public const string TaskCanceled1 = "Core.VariableWizardActions.TaskCancelationTexts." + nameof(TaskCanceled1);
                    public const string TaskCanceled2 = "Core.VariableWizardActions.TaskCancelationTexts." + nameof(TaskCanceled2);
                }
            }
        }
    }
}
