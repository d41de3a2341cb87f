using System;
using System.Collections.Generic;
using CometBackupApi.Models.Comet.UserProfile;

namespace DocuBoard.WPF.Views.CometBackup.Helper
{
    /// <summary>
    /// Static events between the backup views that do not know each other, and the alternative
    /// storage address given on the command line.
    /// </summary>
    public static class RmmBackupEventHelper
    {
        private static string _alternativeWasabiUrl;

        public static event EventHandler UpdateUserprofileWithAdminSession;
        public static event EventHandler ForceApplyRetentionPolicy;
        public static event EventHandler RefreshProfile;
        public static event EventHandler SetSelectAllDrives;

        public static void SetAlternativeWasabiUrl(string alternativeWasabiUrl)
        {
            _alternativeWasabiUrl = alternativeWasabiUrl;
        }

        public static bool CheckForAlternativeWasabiUrl()
        {
            return !string.IsNullOrWhiteSpace(_alternativeWasabiUrl);
        }

        public static string GetAlternativeWasabiUrl()
        {
            return _alternativeWasabiUrl;
        }

        public static void InvokeUpdateUserprofileWithAdminSession(object sender, UpdateUserprofileWithAdminSessionEventArgs e)
        {
            UpdateUserprofileWithAdminSession?.Invoke(sender, e);
        }

        public static void InvokeForceApplyRetentionPolicy(object sender, ForceApplyRetentionPolicyEventArgs e)
        {
            ForceApplyRetentionPolicy?.Invoke(sender, e);
        }

        public static void InvokeRefreshProfile(object sender, EventArgs e)
        {
            RefreshProfile?.Invoke(sender, e);
        }

        public static void InvokeSetSelectAllDrives(object sender, SetSelectAllDrivesEventArgs e)
        {
            SetSelectAllDrives?.Invoke(sender, e);
        }
    }

    public class UpdateUserprofileWithAdminSessionEventArgs : EventArgs
    {
        public UpdateUserprofileWithAdminSessionEventArgs(string targetUser, UserProfileConfig userProfile, bool preventUi)
        {
            TargetUser = targetUser;
            UserProfile = userProfile;
            PreventUi = preventUi;
        }

        public string TargetUser { get; }
        public UserProfileConfig UserProfile { get; }
        public bool PreventUi { get; }
    }

    public class ForceApplyRetentionPolicyEventArgs : EventArgs
    {
        public ForceApplyRetentionPolicyEventArgs(List<string> deviceGuids, List<string> destinationGuid)
        {
            DeviceGuids = deviceGuids;
            DestinationGuid = destinationGuid;
        }

        public List<string> DeviceGuids { get; }
        public List<string> DestinationGuid { get; }
    }

    public class SetSelectAllDrivesEventArgs : EventArgs
    {
        public SetSelectAllDrivesEventArgs(string driveId)
        {
            DriveId = driveId;
        }

        public string DriveId { get; }
    }
}
