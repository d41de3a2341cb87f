using System;
using System.Threading.Tasks;
using CometBackupApi.Models.Comet.Branding;
using CometBackupApi.Services.Comet;
using DocuBoard.Contracts.Comet;
using TaldaLia.Bradefen.WebServices.Entities.Comet;

namespace DocuBoard.WPF.Views.CometBackup.Helper
{
    /// <summary>
    /// Branding work on the Comet server: uploads images as server resources and puts fields back
    /// to the server's defaults (an empty value).
    /// </summary>
    public class CometConfigurationHelper : IDisposable
    {
        private const string ResourcePrefix = "resource://";

        /// <summary>Uploads the image; returns its resource reference, or null when the upload failed.</summary>
        public async Task<string> UploadResource(byte[] image, string fileName, ICometService cometService)
        {
            var result = await cometService.UploadResourceImage(image, fileName);
            return result.IsSuccess ? ResourcePrefix + result.Data.ResourceHash : null;
        }

        /// <summary>Clears each chosen image so the server shows its default in its place.</summary>
        public Task SetDefaultIcon(BrandingOptions branding, bool appIcon, bool logoClient, bool startMenuTileIcon, bool logoImage, bool favicon, ICometService cometService)
        {
            if (appIcon)
            {
                branding.PathAppIconImage = branding.PathIcoFile = branding.PathIcnsFile = branding.PathMenuBarIcnsFile = string.Empty;
            }

            if (logoClient)
            {
                branding.PathHeaderImage = string.Empty;
            }

            if (startMenuTileIcon)
            {
                branding.PathTilePng = string.Empty;
            }

            if (logoImage)
            {
                branding.LogoImage = string.Empty;
            }

            if (favicon)
            {
                branding.Favicon = string.Empty;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Writes the default branding (the account's company as brand) and records on the account that it is set.
        /// </summary>
        public async Task SetDefaultTheme(CometAccountDTO account, ICometService cometService, ICometBackupService backupService)
        {
            var current = await cometService.GetBranding();
            if (!current.IsSuccess)
            {
                return;
            }

            var branding = current.Data.Branding ?? new BrandingOptions();
            branding.CompanyName = account.CompanyName;
            await SetDefaultIcon(branding, true, true, true, true, true, cometService);
            var setResult = await cometService.SetBranding(branding);
            if (!setResult.IsSuccess)
            {
                return;
            }

            account.DefaultThemeSet = true;
            await backupService.SaveOrUpdateCometAccount(account);
        }

        public void Dispose()
        {
        }
    }
}
