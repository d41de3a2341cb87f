namespace DocuBoard.WPF.Views.CometBackup
{
    /// <summary>
    /// Texts of the backup main window; Server and Workstation are also the device class texts it sorts devices by.
    /// </summary>
    public static class RMM_T
    {
        public static string ActivateDevices => "Activate devices";
        public static string AmountDevicesToActivateContinue => "{0} device(s) will be activated. Continue?";
        public static string AnErrorOccurredDuringTheCreationOfBackupClient => "An error occurred during the creation of the backup client: ";
        public static string AreYouSureThatYouWantToDeleteThisCustomersDevice => "Are you sure that you want to delete this customer's device?";
        public static string AttentionCustomerIsCurrentlySignedInNow => "Attention: the customer is currently signed in.";
        public static string Backup => "Backup";
        public static string CometBackup_CouldNotCheckIfAccountIsRegisted => "Could not check if the account is registered.";
        public static string CometBackup_CouldNotGenerateNewTotpSecret => "Could not generate a new TOTP secret: ";
        public static string CouldNotCreateNewUserSession => "Could not create a new user session: ";
        public static string CouldNotLoadBucketInformationFromWasabi => "Could not load the bucket information from Wasabi: ";
        public static string CouldNotLoadI3d => "Could not load the I3D: ";
        public static string CouldNotRemoveDevice => "Could not remove the device.";
        public static string CouldNotSaveClient => "Could not save the client.";
        public static string CouldNotSaveDeviceInformationIntoTheDatabaseForInstallation => "Could not save the device information into the database for the installation.";
        public static string CreateNewTokenForDevice => "Creating a new token for the device. ";
        public static string DeviceWillBeRemovedWantToContinue => "The device will be removed. Do you want to continue?";
        public static string ErrorCurrentCustomerCouldNotBeLoaded => "Error: the current customer could not be loaded.";
        public static string FailedToSaveTot => "Failed to save the TOTP key: ";
        public static string FailedtoConnectWithWasabi => "Failed to connect with Wasabi: ";
        public static string LoadingDataFromServer => "Loading data from the server...";
        public static string NoDevicesFoundToActivate => "No devices found to activate.";
        public static string PleaseWait => "Please wait...";
        public static string RemoveDevice => "Remove device";
        public static string Server => "Server";
        public static string UninstallFailedPleaseTryAgain => "The uninstallation failed, please try again.";
        public static string UserNotFound => "User not found.";
        public static string Workstation => "Workstation";
    }
}
