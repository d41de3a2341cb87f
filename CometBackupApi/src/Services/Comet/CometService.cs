using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.Branding;
using CometBackupApi.Models.Comet.DestinationConfigModels;
using CometBackupApi.Models.Comet.Filesystem;
using CometBackupApi.Responses;
using DocuBoard.Common.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CometBackupApi.Services.Comet
{
    /// <summary>
    /// Talks to a Comet backup server over HTTP. Every call is a POST to
    /// {server}/api/v1/{admin|user}/{operation} (admin for administrative sessions, user for end
    /// user sessions) with form fields: Username, AuthType ("Password" or "SessionKey"), the
    /// password or session key, TOTP where one is given, and the call's own fields (objects as
    /// JSON). The server answers JSON; a failed call answers a non-success status with a
    /// CometApiResponseMessage, or a CometApiResponseMessage whose Status is not 200.
    /// </summary>
    public class CometService : ICometService
    {
        private const string NoEffectMessage = "X-CometUserNoEffect";

        private static readonly HttpClient Http = new HttpClient();

        private CometSessionInformation _session;

        public bool SessionIsConnected()
        {
            return !string.IsNullOrEmpty(_session?.SessionKey);
        }

        public Task<Result> CreateCometConnection(string serverAddress, string user, string password, SessionType sessionType)
        {
            return StartSession(serverAddress, user, password, sessionType, null);
        }

        public Task<Result> CreateCometConnectionWithTotp(string serverAddress, string user, string password, SessionType sessionType, string totp)
        {
            return StartSession(serverAddress, user, password, sessionType, totp);
        }

        private async Task<Result> StartSession(string serverAddress, string user, string password, SessionType sessionType, string totp)
        {
            _session = null;
            var fields = new Dictionary<string, string>
            {
                ["Username"] = user,
                ["AuthType"] = "Password",
                ["Password"] = password
            };
            if (!string.IsNullOrEmpty(totp))
                fields["TOTP"] = totp;

            var result = await Post<SessionKeyRegeneratedResponse>(serverAddress, ScopeOf(sessionType), "account/session-start", fields);
            if (!result.IsSuccess)
                return Result.AsError(result.Message);
            if (string.IsNullOrEmpty(result.Data?.SessionKey))
                return Result.AsError("The server gave no session key.");

            _session = new CometSessionInformation
            {
                ServerAddress = serverAddress,
                Username = user,
                SessionKey = result.Data.SessionKey,
                SessionType = sessionType
            };
            return Result.AsSuccess();
        }

        public async Task<Result<ICometService>> GetUserSession(string targetUser)
        {
            var session = await EndUserSession(targetUser);
            if (!session.IsSuccess)
                return Result<ICometService>.AsError(session.Message);

            var service = new CometService();
            service.SetSessionInformation(session.Data);
            return Result<ICometService>.AsSuccess(service);
        }

        public async Task<Result> LoginEndUser(string targetUser)
        {
            var session = await EndUserSession(targetUser);
            if (!session.IsSuccess)
                return Result.AsError(session.Message);

            SetSessionInformation(session.Data);
            return Result.AsSuccess();
        }

        private async Task<Result<CometSessionInformation>> EndUserSession(string targetUser)
        {
            if (_session?.SessionType != SessionType.Admin)
                return Result<CometSessionInformation>.AsError("Only an administrative session can open the session of another user.");

            var key = await GetSessionKeyForEndUser(targetUser);
            if (!key.IsSuccess)
                return Result<CometSessionInformation>.AsError(key.Message);

            return Result<CometSessionInformation>.AsSuccess(new CometSessionInformation
            {
                ServerAddress = _session.ServerAddress,
                Username = targetUser,
                SessionKey = key.Data.SessionKey,
                SessionType = SessionType.User
            });
        }

        public void SetSessionInformation(CometSessionInformation sessionInformation)
        {
            _session = sessionInformation;
        }

        public Task<Result<List<string>>> ListUsers() => Admin<List<string>>("list-users");

        public Task<Result<CometApiResponseMessage>> RevokeDevice(string targetUser, string targetDevice) =>
            Call<CometApiResponseMessage>("revoke-device", ("TargetUser", targetUser), ("TargetDevice", targetDevice));

        public Task<Result<CometApiResponseMessage>> UninstallDevice(string liveConnectionGuid) =>
            Call<CometApiResponseMessage>("dispatcher/uninstall-software", ("TargetID", liveConnectionGuid));

        [Obsolete]
        public Task<Result<ConstellationStatusApiResponse>> GetConstellationStatus() => Admin<ConstellationStatusApiResponse>("constellation/status");

        [Obsolete]
        public Task<Result<ConstellationCheckReport>> GetUsageReport() => Admin<ConstellationCheckReport>("constellation/last-report");

        public Task<Result<CometApiResponseMessage>> CreateNewUser(string newUsername, string newPassword) =>
            Admin<CometApiResponseMessage>("add-user", ("TargetUser", newUsername), ("TargetPassword", newPassword));

        public Task<Result<CometApiResponseMessage>> ResetUserPassword(string targetUser, string newPassword) =>
            Admin<CometApiResponseMessage>("reset-user-password", ("TargetUser", targetUser), ("NewPassword", newPassword));

        public Task<Result<BrowseHVResponse>> BrowseHyperV(string liveConnectionGuid) =>
            Call<BrowseHVResponse>("dispatcher/request-browse-hyperv", ("TargetID", liveConnectionGuid));

        public Task<Result<SessionKeyRegeneratedResponse>> GetSessionKeyForEndUser(string accountUsername) =>
            Admin<SessionKeyRegeneratedResponse>("account/session-start-as-user", ("TargetUser", accountUsername));

        public Task<Result<Dictionary<string, LiveUserConnection>>> ListConnectedDevices() =>
            Call<Dictionary<string, LiveUserConnection>>("dispatcher/list-active");

        public Task<Result<CometApiResponseMessage>> InstructClientUpdate(string liveConnectionGuid) =>
            Call<CometApiResponseMessage>("dispatcher/update-software", ("TargetID", liveConnectionGuid));

        public Task<Result<CometApiResponseMessage>> TestBucketConnection(string targetId) =>
            Call<CometApiResponseMessage>("dispatcher/test-connection", ("TargetID", targetId));

        public Task<Result<CometApiResponseMessage>> TestBucketConnectionEndUser(string targetId, DestinationConfig destinationConfig) =>
            Call<CometApiResponseMessage>("dispatcher/test-connection", ("TargetID", targetId), ("Destination", destinationConfig));

        public Task<Result<CometApiResponseMessage>> ApplyProfile(string targetId) =>
            Call<CometApiResponseMessage>("dispatcher/apply-profile", ("TargetID", targetId));

        public Task<Result<BrowseDiskDrivesResponse>> RequestDiskInformation(string targetId) =>
            Call<BrowseDiskDrivesResponse>("dispatcher/request-disk-drives", ("TargetID", targetId));

        public Task<Result<CometApiResponseMessage>> InstructRunBackupCustom(string targetId, string protectedItemGuid, string vaultGuid, BackupJobAdvancedOptions options = null) =>
            Call<CometApiResponseMessage>("dispatcher/run-backup-custom", ("TargetID", targetId), ("Source", protectedItemGuid), ("Destination", vaultGuid), ("Options", options));

        public Task<Result<CometApiResponseMessage>> InstructRunBackup(string targetId, string protectedItemGuid) =>
            Call<CometApiResponseMessage>("dispatcher/run-backup", ("TargetID", targetId), ("Source", protectedItemGuid));

        public Task<Result<CometApiResponseMessage>> InstructLocalRestore(string targetId, string localPath, string protectedItemId, string vaultId) =>
            Call<CometApiResponseMessage>("dispatcher/run-restore", ("TargetID", targetId), ("Path", localPath), ("Source", protectedItemId), ("Destination", vaultId));

        public Task<Result<List<JobEntry>>> GetBackupJobReportLogUser(string jobId) =>
            Call<List<JobEntry>>("get-job-log", ("JobID", jobId));

        public Task<Result<List<JobEntry>>> GetBackupJobReportAdmin(string jobId) =>
            Admin<List<JobEntry>>("get-job-log", ("JobID", jobId));

        public Task<Result<BackupJobDetail>> GetBackupJobProperties(string jobId) =>
            Call<BackupJobDetail>("get-job-properties", ("JobID", jobId));

        public Task<Result<List<BackupJobDetail>>> ListAllBackupJobs() => Call<List<BackupJobDetail>>("get-jobs");

        public Task<Result<DispatcherVaultSnapshotsResponse>> ListAllVaultSnapshots(string targetId, string destinationGuid) =>
            Call<DispatcherVaultSnapshotsResponse>("dispatcher/request-vault-snapshots", ("TargetID", targetId), ("Destination", destinationGuid));

        public Task<Result<Dictionary<string, string>>> GetTheAvailableOptionsForRequestingStorageVault() =>
            Admin<Dictionary<string, string>>("request-storage-vault-providers");

        public Task<Result<JObject>> GetTheAvailableOptionsForRequestingStorageVaultWebUser() =>
            Call<JObject>("request-storage-vault-providers");

        public Task<Result<CometApiResponseMessage>> SetStorageTemplateVaultOptions(List<RemoteStorageOption> storageOptions) =>
            Admin<CometApiResponseMessage>("storage-template/set", ("StorageOptions", storageOptions));

        public Task<Result<List<RemoteStorageOption>>> RequestStorageTemplateVaultOptions() =>
            Admin<List<RemoteStorageOption>>("storage-template/get");

        public Task<Result<List<BackupJobDetail>>> ListAllBackupJobsAdmin() => Admin<List<BackupJobDetail>>("get-jobs-all");

        public Task<Result<Dictionary<string, string>>> ListAllPolicyObjectNames() => Admin<Dictionary<string, string>>("policies/list");

        public Task<Result<RequestStorageVaultResponseMessage>> RequestStorageVault(string targetUser, string storageName) =>
            Admin<RequestStorageVaultResponseMessage>("request-storage-vault", ("TargetUser", targetUser), ("StorageProvider", storageName));

        public Task<Result<RequestStorageVaultResponseMessage>> GetStorageVault(string storageName) =>
            Call<RequestStorageVaultResponseMessage>("get-storage-vault", ("StorageProvider", storageName));

        public Task<Result<InstallTokenResponse>> CreateInstallToken(string targetUser, string targetPassword) =>
            Admin<InstallTokenResponse>("create-install-token", ("TargetUser", targetUser), ("TargetPassword", targetPassword));

        public Task<Result<Dictionary<string, LiveUserConnection>>> ListLiveConnectedDevicesOfUser() =>
            Call<Dictionary<string, LiveUserConnection>>("dispatcher/list-active");

        [Obsolete]
        public Task<Result<List<RemoteStorageOption>>> ListAllBuckets() => Admin<List<RemoteStorageOption>>("list-buckets");

        public Task<Result<BrowseDiskDrivesResponse>> RequestFileInformation(string targetId) =>
            Call<BrowseDiskDrivesResponse>("dispatcher/request-file-drives", ("TargetID", targetId));

        public Task<Result<CometApiResponseMessage>> DeleteUser(string targetUser) =>
            Admin<CometApiResponseMessage>("delete-user", ("TargetUser", targetUser));

        public Task<Result<GetProfileAndHashResponseMessage>> GetUserAccountProfile() =>
            Call<GetProfileAndHashResponseMessage>("get-user-profile-and-hash");

        public Task<Result<GetProfileAndHashResponseMessage>> AdminGetUserAccountProfile(string targetUser) =>
            Admin<GetProfileAndHashResponseMessage>("get-user-profile-and-hash", ("TargetUser", targetUser));

        public Task<Result<Dictionary<string, UserProfile.UserProfileConfig>>> ListAllUserProfilesAdmin() =>
            Admin<Dictionary<string, UserProfile.UserProfileConfig>>("list-users-full");

        public Task<Result<CometApiResponseMessage>> SetUserAccountProfile(UserProfile.UserProfileConfig userProfileConfig, string profileHash) =>
            Call<CometApiResponseMessage>("set-user-profile-hash", ("ProfileData", userProfileConfig), ("ProfileHash", profileHash));

        public Task<Result<Dictionary<string, GroupPolicy>>> ListAllPolicies() => Admin<Dictionary<string, GroupPolicy>>("policies/list-full");

        public Task<Result<CometApiResponseMessage>> UpdatePolicy(string policyId, GroupPolicy policy) =>
            Admin<CometApiResponseMessage>("policies/set", ("PolicyID", policyId), ("Policy", policy));

        public Task<Result<CometApiResponseMessage>> ApplyRetentionRulesToLiveConnectedDevice(string targetId, string destinationGuid) =>
            Call<CometApiResponseMessage>("dispatcher/apply-retention-rules", ("TargetID", targetId), ("Destination", destinationGuid));

        public Task<Result<CometApiResponseMessage>> ReindexVaultForLiveConnectedDevice(string targetId, string destinationGuid) =>
            Call<CometApiResponseMessage>("dispatcher/reindex-storage-vault", ("TargetID", targetId), ("Destination", destinationGuid));

        public Task<Result<DispatcherStoredObjectsResponse>> GetFilesystemObjects(string liveConnectionGuid, string path = null) =>
            Call<DispatcherStoredObjectsResponse>("dispatcher/request-filesystem-objects", ("TargetID", liveConnectionGuid), ("Path", path));

        public Task<Result<CometApiResponseMessage>> SetUserProfile(string targetUser, UserProfile.UserProfileConfig userProfileConfig) =>
            Admin<CometApiResponseMessage>("set-user-profile", ("TargetUser", targetUser), ("ProfileData", userProfileConfig));

        public Task<Result<DispatcherStoredObjectsResponse>> GetStoredObjectOfBackupJob(string liveConnectionGuid, string destinationGuid,
            string snapshotId, string treeId = null, VMDKSnapshotViewOptions vmdkOptions = null) =>
            Call<DispatcherStoredObjectsResponse>("dispatcher/request-stored-objects", ("TargetID", liveConnectionGuid), ("Destination", destinationGuid),
                ("SnapshotID", snapshotId), ("TreeID", treeId), ("Options", vmdkOptions));

        [Obsolete]
        public Task<Result<ConstellationCheckReport>> GetBucketUsageReport() => Admin<ConstellationCheckReport>("constellation/last-report");

        public Task<Result<CometApiResponseMessage>> SetBranding(BrandingOptions branding) =>
            Admin<CometApiResponseMessage>("branding/set", ("Branding", branding));

        public Task<Result<ServerConfigOptionsBrandingFragment>> GetBranding() => Admin<ServerConfigOptionsBrandingFragment>("branding/get");

        public Task<Result<CometApiResponseMessage>> RestoreProtectedItem(RestoreInformation restoreOptions) =>
            Call<CometApiResponseMessage>("dispatcher/run-restore-custom", ("TargetID", restoreOptions?.LiveConnectionGuid), ("Restore", restoreOptions));

        public Task<Result<AdminResourceResponse>> UploadResourceImage(byte[] image, string name) =>
            Admin<AdminResourceResponse>("branding/upload-resource", ("Name", name), ("Data", image == null ? null : Convert.ToBase64String(image)));

        public Task<Result<TotpRegeneratedResponse>> GenerateNewTotpSecret() => Call<TotpRegeneratedResponse>("account/totp/regenerate");

        public Task<Result<TotpRegeneratedResponse>> GenerateNewTotpSecretForUserAccount(string profileHash) =>
            Call<TotpRegeneratedResponse>("account/totp/regenerate", ("ProfileHash", profileHash));

        public Task<Result<CometApiResponseMessage>> ValidateTotp(string totp) =>
            Call<CometApiResponseMessage>("account/totp/validate", ("TOTP", totp));

        public Task<Result<CometApiResponseMessage>> ValidateTotpUserAccount(string totp, string profileHash) =>
            Call<CometApiResponseMessage>("account/totp/validate", ("TOTP", totp), ("ProfileHash", profileHash));

        public async Task<Result<CometApiResponseMessage>> Logout()
        {
            var result = await Call<CometApiResponseMessage>("account/session-revoke");
            if (result.IsSuccess)
                _session = null;
            return result;
        }

        public async Task<Result<string>> DownloadClient(string downloadFolderPath)
        {
            if (!SessionIsConnected())
                return Result<string>.AsError("No session with a Comet server.");
            try
            {
                using (var content = new FormUrlEncodedContent(SessionFields(Array.Empty<(string, object)>())))
                using (var response = await Http.PostAsync(Address(_session.ServerAddress, ScopeOf(_session.SessionType), "branding/generate-client"), content))
                {
                    if (!response.IsSuccessStatusCode)
                        return Result<string>.AsError(ErrorMessage(await response.Content.ReadAsStringAsync(), response));

                    var fileName = response.Content.Headers.ContentDisposition?.FileName?.Trim('"');
                    var path = Path.Combine(downloadFolderPath, string.IsNullOrWhiteSpace(fileName) ? "BackupClient.zip" : Path.GetFileName(fileName));
                    File.WriteAllBytes(path, await response.Content.ReadAsByteArrayAsync());
                    return Result<string>.AsSuccess(path);
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is IOException || e is UnauthorizedAccessException || e is TaskCanceledException)
            {
                return Result<string>.FromException(e);
            }
        }

        private static string ScopeOf(SessionType sessionType) => sessionType == SessionType.Admin ? "admin" : "user";

        private Task<Result<T>> Admin<T>(string operation, params (string Name, object Value)[] fields)
        {
            if (_session == null)
                return Task.FromResult(Result<T>.AsError("No session with a Comet server."));
            if (_session.SessionType != SessionType.Admin)
                return Task.FromResult(Result<T>.AsError("This call needs an administrative session."));
            return Call<T>(operation, fields);
        }

        private Task<Result<T>> Call<T>(string operation, params (string Name, object Value)[] fields)
        {
            if (!SessionIsConnected())
                return Task.FromResult(Result<T>.AsError("No session with a Comet server."));
            return Post<T>(_session.ServerAddress, ScopeOf(_session.SessionType), operation, SessionFields(fields));
        }

        private Dictionary<string, string> SessionFields((string Name, object Value)[] fields)
        {
            var form = new Dictionary<string, string>
            {
                ["Username"] = _session.Username,
                ["AuthType"] = "SessionKey",
                ["SessionKey"] = _session.SessionKey
            };
            foreach (var (name, value) in fields.Where(field => field.Value != null))
                form[name] = value as string ?? JsonConvert.SerializeObject(value);
            return form;
        }

        private static string Address(string serverAddress, string scope, string operation)
        {
            return serverAddress.TrimEnd('/') + "/api/v1/" + scope + "/" + operation;
        }

        private static async Task<Result<T>> Post<T>(string serverAddress, string scope, string operation, Dictionary<string, string> fields)
        {
            string body;
            try
            {
                using (var content = new FormUrlEncodedContent(fields))
                using (var response = await Http.PostAsync(Address(serverAddress, scope, operation), content))
                {
                    body = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                        return Result<T>.AsError(ErrorMessage(body, response));
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is UriFormatException)
            {
                return Result<T>.FromException(e, "The Comet server could not be reached: " + e.Message);
            }

            T data;
            try
            {
                data = JsonConvert.DeserializeObject<T>(body);
            }
            catch (JsonException e)
            {
                return Result<T>.FromException(e, "The Comet server gave an answer that could not be read: " + e.Message);
            }

            if (data is CometApiResponseMessage message && message.Status != 0 && message.Status != 200)
                return Result<T>.AsError(message.Message);
            if (data is CometApiResponseMessage noEffect && operation == "account/totp/validate" && noEffect.Message != NoEffectMessage)
                return Result<T>.AsWarning(data, noEffect.Message);
            return Result<T>.AsSuccess(data);
        }

        private static string ErrorMessage(string body, HttpResponseMessage response)
        {
            try
            {
                var message = JsonConvert.DeserializeObject<CometApiResponseMessage>(body);
                if (!string.IsNullOrWhiteSpace(message?.Message))
                    return message.Message;
            }
            catch (JsonException)
            {
                // not a JSON answer
            }
            return $"{(int)response.StatusCode} {response.ReasonPhrase}";
        }
    }
}
