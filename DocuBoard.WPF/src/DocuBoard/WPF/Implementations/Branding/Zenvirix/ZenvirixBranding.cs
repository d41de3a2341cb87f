/*
 * Supplies the fixed product texts and icon for this branding and chooses which logo screen to
 * show from locally stored general settings. LogoViewModel reloads DocuBoardGeneralSettings on
 * every read. When the company-logo flag is false or unset, it returns the built-in logo view
 * model from the IoC container. Otherwise it decodes the stored logo bytes, caches the bitmap, and
 * passes it to a CompanyLogoViewModel. The cached bitmap is reused until ResetCache clears it, so
 * newly stored logo bytes appear only after that call.
 */
using Caliburn.Micro;
using Bradefen.Controls.Helper;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Implementations.Branding.CompanyLogo;
using DocuBoard.WPF.Implementations.LocalInformationStorage;
using DocuBoard.WPF.Resources;
using System;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Implementations.Branding.Zenvirix
{
    public class ZenvirixBranding : IProductBranding
    {
        /// <summary>
        /// These are constants so that ProductBrandingConfig can copy them into its own const
        /// fields; the instance properties below return the same strings.
        /// </summary>
        public const string ConstTitle = "BrimeVan Inventory";
        public const string ConstDescription = "Contoso Software BrimeVan Inventory";
        public const string ConstCompany = "Contoso Software";
        public const string ConstProduct = "BrimeVan Inventory";
        public const string ConstCopyright = "Copyright © 2019 Contoso Software";

        public string Title => ConstTitle;
        public string Description => ConstDescription;
        public string Company => ConstCompany;
        public string Product => ConstProduct;
        public string Copyright => ConstCopyright;
        public string WebsiteUrl => "https://www.contoso.example/docuboard";
        public string ManufacturerInfo => "Contoso Software\r\nExample Street 1\r\n12345 Sample City";
        public string ContactEmail => "info@contoso.example";
        public string SupportEmail => "support@contoso.example";
        public string ApplicationName => ConstProduct;
        public string ApplicationKind => "Inventory";
        /// <summary>
        /// Systemhaus, Support and Email are aliases that return the same values as Company,
        /// SupportEmail and ContactEmail.
        /// </summary>
        public string Systemhaus => ConstCompany;
        public string Support => SupportEmail;
        public string Hotline => "+49 30 1234567";
        public string Email => ContactEmail;

        public Uri ProductIcon => ResourceLinks.Main_DocuBoard_Icon;
        private BitmapImage _cachedImage;

        public Screen LogoViewModel 
        {
            get 
            {
                var localInformationStorageService = IoC.Get<LocalInformationStorageService>();
                // Load local storage entity
                var generalSettingsPreview = localInformationStorageService.LoadLocalInformation<DocuBoardGeneralSettings>();
                // Get value from DataObjects   
                if (!generalSettingsPreview.UseCompanyLogoGeneralSettings.GetValueOrDefault())
                {
                    // A null flag counts as false, so missing settings also fall back to the
                    // built-in logo.
                    return IoC.Get<ZenvirixLogoViewModel>();
                }
                return CreateImageDisplayViewModel(generalSettingsPreview.CompanyLogoForRSInventory);
            }
        } 

        /// <summary>
        /// imageData is decoded only while nothing is cached. A cached bitmap is returned even when
        /// imageData now holds different bytes.
        /// </summary>
        private Screen CreateImageDisplayViewModel(byte[] imageData)
        {
            if (_cachedImage == null)
            {
                _cachedImage = ImageHelper.ToImage(imageData);
            }

            // If ToImage returns null, the cache stays empty, decoding is tried again on the next
            // read, and the built-in logo is shown meanwhile.
            if (_cachedImage != null)
            {
                var companyLogoViewModel = IoC.Get<CompanyLogoViewModel>();
                companyLogoViewModel.Image = _cachedImage;
                return companyLogoViewModel;
            }

            return IoC.Get<ZenvirixLogoViewModel>();
        }

        public void ResetCache() => _cachedImage = null;

    }
}
