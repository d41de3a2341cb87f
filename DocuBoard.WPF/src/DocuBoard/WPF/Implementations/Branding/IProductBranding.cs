/*
 * Describes product branding. BrandingType names the three brands, and IProductBranding supplies
 * the texts, contact details, an icon URI and a Caliburn.Micro Screen for the logo.
 */
using System;
using Caliburn.Micro;

namespace DocuBoard.WPF.Implementations.Branding
{
    public enum BrandingType
    {
        Zenvirix,
        Talvinia,
        Dalrotia
    }
    public interface IProductBranding
    {
        string Title { get; }
        string Description { get; }
        string Company { get; }
        string Product { get; }
        string Copyright { get; }
        string WebsiteUrl { get; }
        string ManufacturerInfo { get; }
        string ContactEmail { get; }
        string SupportEmail { get; }
        string ApplicationName { get; }
        string ApplicationKind { get; }
        string Systemhaus { get; }
        string Support { get; }
        string Hotline { get; }
        string Email { get; }
        Uri ProductIcon { get; }

        /// <summary>
        /// The logo is supplied as a Screen view model, not an image, so it can be composed into
        /// views.
        /// </summary>
        Screen LogoViewModel { get; }

        void ResetCache();
    }
}
