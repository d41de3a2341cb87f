using System.Collections.Generic;
using System.Threading.Tasks;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.Branding;
using CometBackupApi.Models.Comet.DestinationConfigModels;
using CometBackupApi.Models.Comet.Filesystem;
using CometBackupApi.Responses;
using DocuBoard.Common.Helper;
using Newtonsoft.Json.Linq;

namespace CometBackupApi.Services.Comet
{
    /// <summary>
    /// Interface for services to work with a Comet backup server
    /// </summary>
    public interface ICometService : ICometDownloadService
    {
        /// <summary>
        /// Checks if there was a session created with the comet backup server
        /// </summary>
        bool SessionIsConnected();

        /// <summary>
        /// Connects to a comet backup server
        /// </summary>
        /// <param name="serverAddress">The address, username and password of the comet server instance where you want to connect to</param>
        /// <param name="sessionType">Specifies if the session is administrative(used for confguring users, policies, backup jobs etc) or primary just for
        /// working with a specific resource(e.g a user account)</param>
        Task<Result> CreateCometConnection(string serverAddress, string user, string password, SessionType sessionType);

        /// <summary>
        /// Connects to a comet backup server
        /// </summary>
        /// <param name="serverAddress">The address, username and password of the comet server instance where you want to connect to</param>
        /// <param name="sessionType">Specifies if the session is administrative(used for confguring users, policies, backup jobs etc) or primary just for
        /// working with a specific resource(e.g a user account)</param>
        Task<Result> CreateCometConnectionWithTotp(string serverAddress, string user, string password, SessionType sessionType, string totp);

        /// <summary>
        /// Returns a new service instance logged in as an end user
        /// Only admins can use this method to access the session of a specific user
        /// </summary>
        /// <param name="targetUser">The username of the user that you want to access as an administrator</param>
        /// <exception cref="AdminRequiredException">Only admins can access other users sessions</exception>
        Task<Result<ICometService>> GetUserSession(string targetUser);

        /// <summary>
        /// Logs in as the named end user from an existing session; compare GetUserSession, which
        /// hands back a separate service instance instead.
        /// </summary>
        Task<Result> LoginEndUser(string targetUser);

        /// <summary>
        /// Allows to use the same session key multiple times
        /// </summary>
        void SetSessionInformation(CometSessionInformation sessionInformation);

        /// <summary>
        /// Returns a list of all Comet user names
        /// </summary>
        Task<Result<List<string>>> ListUsers();

        /// <summary>
        /// Revokes the specified device from the user's account
        /// </summary>
        Task<Result<CometApiResponseMessage>> RevokeDevice(string targetUser, string targetDevice);

        /// <summary>
        /// Uninstalls a device which is currently online
        /// Newly connected devices might need to reconnect due to this
        /// </summary>
        Task<Result<CometApiResponseMessage>> UninstallDevice(string liveConnectionGuid);

        /// <summary>
        /// Kept only for callers that still use it; it is marked obsolete, so new code should not
        /// depend on it.
        /// </summary>
        [System.Obsolete]
        Task<Result<ConstellationStatusApiResponse>> GetConstellationStatus();

        /// <summary>
        /// Obsolete like GetConstellationStatus; the report type is shared with
        /// GetBucketUsageReport.
        /// </summary>
        [System.Obsolete]
        Task<Result<ConstellationCheckReport>> GetUsageReport();

        /// <summary>
        /// Creates a new user with the specified credentials
        /// </summary>
        Task<Result<CometApiResponseMessage>> CreateNewUser(string newUsername, string newPassword);

        /// <summary>
        /// Updates the password of an existing user
        /// </summary>
        Task<Result<CometApiResponseMessage>> ResetUserPassword(string targetUser, string newPassword);

        /// <summary>
        /// Gets a list of VMs registered to the machine which are currently running
        /// </summary>
        Task<Result<BrowseHVResponse>> BrowseHyperV(string liveConnectionGuid);

        /// <summary>
        /// Gets a regenerated session key with admin privileges for the specified user account
        /// </summary>
        /// <param name="accountUsername">The username of the Comet user account you want to access</param>
        Task<Result<SessionKeyRegeneratedResponse>> GetSessionKeyForEndUser(string accountUsername);

        /// <summary>
        /// Lists all connected devices associated with the user account
        /// </summary>
        /// <returns>Dictionary of device GUID & LiveConnectionMetadata</returns>
        Task<Result<Dictionary<string, LiveUserConnection>>> ListConnectedDevices();

        /// <summary>
        /// Sends an update instruction to a device over its live connection, so the device has to
        /// be online when this is called.
        /// </summary>
        Task<Result<CometApiResponseMessage>> InstructClientUpdate(string liveConnectionGuid);

        /// <summary>
        /// Tests a storage connection using the settings the server already holds for the target.
        /// </summary>
        Task<Result<CometApiResponseMessage>> TestBucketConnection(string targetId);

        /// <summary>
        /// End-user variant; the destination settings are passed in instead of being read from the
        /// server.
        /// </summary>
        Task<Result<CometApiResponseMessage>> TestBucketConnectionEndUser(string targetId, DestinationConfig destinationConfig);

        /// <summary>
        /// Pushes the current profile to the device identified by targetId.
        /// </summary>
        Task<Result<CometApiResponseMessage>> ApplyProfile(string targetId);

        /// <summary>
        /// Returns the disk layout reported by the live device; it shares its response type with
        /// RequestFileInformation.
        /// </summary>
        Task<Result<BrowseDiskDrivesResponse>> RequestDiskInformation(string targetId);

        /// <summary>
        /// Starts a backup to the last used destination with advanced options given
        /// </summary>
        Task<Result<CometApiResponseMessage>> InstructRunBackupCustom(string targetId, string protectedItemGuid, string vaultGuid, BackupJobAdvancedOptions options = null);

        /// <summary>
        /// Starts a backup to the last used destination
        /// </summary>
        Task<Result<CometApiResponseMessage>> InstructRunBackup(string targetId, string protectedItemGuid);

        /// <summary>
        /// Restores a protected item from the given vault into localPath on the device itself.
        /// </summary>
        Task<Result<CometApiResponseMessage>> InstructLocalRestore(string targetId, string localPath, string protectedItemId, string vaultId);

        /// <summary>
        /// Gets a log of events for this backup job
        /// </summary>
        Task<Result<List<JobEntry>>> GetBackupJobReportLogUser(string jobId);

        /// <summary>
        /// Admin counterpart of GetBackupJobReportLogUser; both return the job's log entries.
        /// </summary>
        Task<Result<List<JobEntry>>> GetBackupJobReportAdmin(string jobId);

        /// <summary>
        /// Returns the stored properties of a single job, not its log entries.
        /// </summary>
        Task<Result<BackupJobDetail>> GetBackupJobProperties(string jobId);

        /// <summary>
        /// Lists jobs visible to the current session; use ListAllBackupJobsAdmin for the
        /// server-wide view.
        /// </summary>
        Task<Result<List<BackupJobDetail>>> ListAllBackupJobs();

        /// <summary>
        /// destinationGuid selects which vault on the live device has its snapshots listed.
        /// </summary>
        Task<Result<DispatcherVaultSnapshotsResponse>> ListAllVaultSnapshots(string targetId, string destinationGuid);

        /// <summary>
        /// Maps storage template identifiers to their display names for the admin session.
        /// </summary>
        Task<Result<Dictionary<string, string>>> GetTheAvailableOptionsForRequestingStorageVault();

        /// <summary>
        /// Web-user variant that returns the raw JSON, because its shape differs from the admin
        /// result.
        /// </summary>
        Task<Result<JObject>> GetTheAvailableOptionsForRequestingStorageVaultWebUser();

        /// <summary>
        /// Replaces the whole template list, so pass every option that should remain, not only
        /// changed ones.
        /// </summary>
        Task<Result<CometApiResponseMessage>> SetStorageTemplateVaultOptions(List<RemoteStorageOption> storageOptions);

        /// <summary>
        /// Reads the template list that SetStorageTemplateVaultOptions writes.
        /// </summary>
        Task<Result<List<RemoteStorageOption>>> RequestStorageTemplateVaultOptions();

        /// <summary>
        /// Requires an administrative session.
        /// </summary>
        Task<Result<List<BackupJobDetail>>> ListAllBackupJobsAdmin();

        /// <summary>
        /// Lists names of all items which are covered by policies where stuff can be configured/changed
        /// </summary>
        Task<Result<Dictionary<string, string>>> ListAllPolicyObjectNames();

        /// <summary>
        /// Create a new remote storage vault from the storage template selected
        /// </summary>
        Task<Result<RequestStorageVaultResponseMessage>> RequestStorageVault(string targetUser, string storageName);

        /// <summary>
        /// Looks a vault up by name; RequestStorageVault creates one instead.
        /// </summary>
        Task<Result<RequestStorageVaultResponseMessage>> GetStorageVault(string storageName);

        /// <summary>
        /// The token lets a client install register against the given account.
        /// </summary>
        Task<Result<InstallTokenResponse>> CreateInstallToken(string targetUser, string targetPassword);

        /// <summary>
        /// Same result shape as ListConnectedDevices, restricted to the user of the current
        /// session.
        /// </summary>
        Task<Result<Dictionary<string, LiveUserConnection>>> ListLiveConnectedDevicesOfUser();

        /// <summary>
        /// Returns a list of all shared storage templates
        /// Outdated as of cometbackup 23.6.6
        /// </summary>
        [System.Obsolete]
        Task<Result<List<RemoteStorageOption>>> ListAllBuckets();

        /// <summary>
        /// Uses the same response type as RequestDiskInformation.
        /// </summary>
        Task<Result<BrowseDiskDrivesResponse>> RequestFileInformation(string targetId);

        /// <summary>
        /// Removes the account from the server.
        /// </summary>
        Task<Result<CometApiResponseMessage>> DeleteUser(string targetUser);

        /// <summary>
        /// The returned hash must be passed back to SetUserAccountProfile and to the per-account
        /// TOTP calls.
        /// </summary>
        Task<Result<GetProfileAndHashResponseMessage>> GetUserAccountProfile();

        /// <summary>
        /// Admin variant that reads another account's profile and hash.
        /// </summary>
        Task<Result<GetProfileAndHashResponseMessage>> AdminGetUserAccountProfile(string targetUser);

        /// <summary>
        /// Lists all user profiles associated with the account
        /// </summary>
        Task<Result<Dictionary<string, UserProfile.UserProfileConfig>>> ListAllUserProfilesAdmin();

        /// <summary>
        /// profileHash must be the one read by GetUserAccountProfile; if the profile changed since
        /// then, the server can reject the write.
        /// </summary>
        Task<Result<CometApiResponseMessage>> SetUserAccountProfile(UserProfile.UserProfileConfig userProfileConfig, string profileHash);

        /// <summary>
        /// Keyed by policy id, which is the value UpdatePolicy expects.
        /// </summary>
        Task<Result<Dictionary<string, GroupPolicy>>> ListAllPolicies();

        /// <summary>
        /// Replaces the policy stored under policyId with the given object.
        /// </summary>
        Task<Result<CometApiResponseMessage>> UpdatePolicy(string policyId, GroupPolicy policy);

        /// <summary>
        /// Runs on the live device against the vault given by destinationGuid.
        /// </summary>
        Task<Result<CometApiResponseMessage>> ApplyRetentionRulesToLiveConnectedDevice(string targetId, string destinationGuid);

        /// <summary>
        /// Rebuilds the index of the given vault through the live device.
        /// </summary>
        Task<Result<CometApiResponseMessage>> ReindexVaultForLiveConnectedDevice(string targetId, string destinationGuid);
        /// <summary>
        /// Returns a representation of the filesystem on the device
        /// </summary>
        Task<Result<DispatcherStoredObjectsResponse>> GetFilesystemObjects(string liveConnectionGuid, string path = null);

        /// <summary>
        /// Replaces a user profile with a newer version of the file
        /// </summary>
        Task<Result<CometApiResponseMessage>> SetUserProfile(string targetUser, UserProfile.UserProfileConfig userProfileConfig);

        /// <summary>
        /// snapshotId selects a snapshot from ListAllVaultSnapshots; a null treeId browses from the
        /// snapshot root.
        /// </summary>
        Task<Result<DispatcherStoredObjectsResponse>> GetStoredObjectOfBackupJob(string liveConnectionGuid, string destinationGuid,
            string snapshotId,
            string treeId = null, VMDKSnapshotViewOptions vmdkOptions = null);

        /// <summary>
        /// Obsolete; kept for existing callers only.
        /// </summary>
        [System.Obsolete]
        Task<Result<ConstellationCheckReport>> GetBucketUsageReport();

        /// <summary>
        /// Writes the server branding that GetBranding reads.
        /// </summary>
        Task<Result<CometApiResponseMessage>> SetBranding(BrandingOptions branding);

        /// <summary>
        /// Returns only the branding section of the server configuration.
        /// </summary>
        Task<Result<ServerConfigOptionsBrandingFragment>> GetBranding();

        /// <summary>
        /// All restore parameters travel in a single options object.
        /// </summary>
        Task<Result<CometApiResponseMessage>> RestoreProtectedItem(RestoreInformation restoreOptions);

        /// <summary>
        /// Uploads an image as a server resource, for example for branding; the response identifies
        /// the stored resource.
        /// </summary>
        Task<Result<AdminResourceResponse>> UploadResourceImage(byte[] image, string name);

        /// <summary>
        /// Invalidates the old TOTP Secret and responds with a new TOTP secret
        /// </summary>
        Task<Result<TotpRegeneratedResponse>> GenerateNewTotpSecret();

        /// <summary>
        /// Account-profile variant; it needs the current profile hash, as in SetUserAccountProfile.
        /// </summary>
        Task<Result<TotpRegeneratedResponse>> GenerateNewTotpSecretForUserAccount(string profileHash);

        /// <summary>
        /// Validates a TOTP against the current TOTP secret provided
        /// X-CometUserNoEffect should be understood as OK/TRUE and a warning for other cases.
        /// </summary>
        Task<Result<CometApiResponseMessage>> ValidateTotp(string totp);

        /// <summary>
        /// Per-account variant; the same X-CometUserNoEffect rule as ValidateTotp applies.
        /// </summary>
        Task<Result<CometApiResponseMessage>> ValidateTotpUserAccount(string totp, string profileHash);

        /// <summary>
        /// After logout the session must be created again before further calls are made.
        /// </summary>
        Task<Result<CometApiResponseMessage>> Logout();
    }
}
