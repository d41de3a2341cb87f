// ICometService names the user profile models as UserProfile.X from outside their namespace.
global using UserProfile = CometBackupApi.Models.Comet.UserProfile;
