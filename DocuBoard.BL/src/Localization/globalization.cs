namespace DocuBoard.BL.Localization
{
    /// <summary>
    /// Localization keys and default texts of the version deployment.
    /// Each key is its own value; the language file holds the text.
    /// </summary>
    public static class globalization
    {
        public const string InstallationErrorOccurance = nameof(InstallationErrorOccurance);
        public const string ResultMessageSoftwareDeploymentAborted = nameof(ResultMessageSoftwareDeploymentAborted);
        public const string ResultMessageSoftwareInstallation = nameof(ResultMessageSoftwareInstallation);
        public const string ResultMessageSoftwareInstallationDecryptPackage = nameof(ResultMessageSoftwareInstallationDecryptPackage);
        public const string ResultMessageSoftwareInstallationDecryptPackageError = nameof(ResultMessageSoftwareInstallationDecryptPackageError);
        public const string ResultMessageSoftwareInstallationDecryptPackageErrorDetails = nameof(ResultMessageSoftwareInstallationDecryptPackageErrorDetails);
        public const string ResultMessageSoftwareInstallationDecryptPackageErrorTryAgain = nameof(ResultMessageSoftwareInstallationDecryptPackageErrorTryAgain);
        public const string ResultMessageSoftwareInstallationErrored = nameof(ResultMessageSoftwareInstallationErrored);
        public const string ResultMessageSoftwareInstallationErroredScheduled = nameof(ResultMessageSoftwareInstallationErroredScheduled);
        public const string ResultMessageSoftwareInstalled = nameof(ResultMessageSoftwareInstalled);
        public const string ResultMessageSoftwarePackageNotFound = nameof(ResultMessageSoftwarePackageNotFound);
        public const string ResultMessageSoftwareRemove = nameof(ResultMessageSoftwareRemove);
        public const string ResultMessageSoftwareRemoveErrored = nameof(ResultMessageSoftwareRemoveErrored);
        public const string ResultMessageSoftwareRemoved = nameof(ResultMessageSoftwareRemoved);
        public const string ResultMessageSoftwareUpdate = nameof(ResultMessageSoftwareUpdate);
        public const string ResultMessageSoftwareUpdateErrored = nameof(ResultMessageSoftwareUpdateErrored);
        public const string ResultMessageSoftwareUpdated = nameof(ResultMessageSoftwareUpdated);
        public const string STRING_COLON = nameof(STRING_COLON);
        public const string STRING_EMPTY = nameof(STRING_EMPTY);
        public const string STRING_EXCEPTION_INNER = nameof(STRING_EXCEPTION_INNER);
        public const string STRING_EXCEPTION_TYPE = nameof(STRING_EXCEPTION_TYPE);
        public const string STRING_NEWLINE = nameof(STRING_NEWLINE);
        public const string STRING_SPACE = nameof(STRING_SPACE);
        public const string WorkingMessageDownloadPackageWithLoad = nameof(WorkingMessageDownloadPackageWithLoad);
        public const string WorkingMessageSoftwareInstallationOnDeviceErrored = nameof(WorkingMessageSoftwareInstallationOnDeviceErrored);
        public const string WorkingMessageSoftwareInstallationOnDeviceErroredInProcess = nameof(WorkingMessageSoftwareInstallationOnDeviceErroredInProcess);
        public const string WorkingMessageSoftwareInstallationOnDeviceErroredWithError = nameof(WorkingMessageSoftwareInstallationOnDeviceErroredWithError);
        public const string WorkingMessageSoftwareInstallationOnDeviceInstalled = nameof(WorkingMessageSoftwareInstallationOnDeviceInstalled);
        public const string WorkingMessageSoftwareInstallationOnDeviceInstalledWithError = nameof(WorkingMessageSoftwareInstallationOnDeviceInstalledWithError);
        public const string WorkingMessageSoftwareInstallationOnDeviceRemoveErrored = nameof(WorkingMessageSoftwareInstallationOnDeviceRemoveErrored);
        public const string WorkingMessageSoftwareInstallationOnDeviceRemoveErroredInProcess = nameof(WorkingMessageSoftwareInstallationOnDeviceRemoveErroredInProcess);
        public const string WorkingMessageSoftwareInstallationOnDeviceRemoveErroredWithError = nameof(WorkingMessageSoftwareInstallationOnDeviceRemoveErroredWithError);
        public const string WorkingMessageSoftwareInstallationOnDeviceRemoveInstalled = nameof(WorkingMessageSoftwareInstallationOnDeviceRemoveInstalled);
        public const string WorkingMessageSoftwareInstallationOnDeviceRemoveInstalledWithError = nameof(WorkingMessageSoftwareInstallationOnDeviceRemoveInstalledWithError);
        public const string WorkingMessageSoftwareInstallationOnDeviceUpdateErrored = nameof(WorkingMessageSoftwareInstallationOnDeviceUpdateErrored);
        public const string WorkingMessageSoftwareInstallationOnDeviceUpdateErroredInProcess = nameof(WorkingMessageSoftwareInstallationOnDeviceUpdateErroredInProcess);
        public const string WorkingMessageSoftwareInstallationOnDeviceUpdateErroredWithError = nameof(WorkingMessageSoftwareInstallationOnDeviceUpdateErroredWithError);
        public const string WorkingMessageSoftwareInstallationOnDeviceUpdateInstalled = nameof(WorkingMessageSoftwareInstallationOnDeviceUpdateInstalled);
        public const string WorkingMessageSoftwareInstallationOnDeviceUpdateInstalledWithError = nameof(WorkingMessageSoftwareInstallationOnDeviceUpdateInstalledWithError);
    }
}
