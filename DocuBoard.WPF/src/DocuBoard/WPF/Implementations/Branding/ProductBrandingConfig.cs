using DocuBoard.WPF.Implementations.Branding.Dalrotia;
using DocuBoard.WPF.Implementations.Branding.Talvinia;
using DocuBoard.WPF.Implementations.Branding.Zenvirix;
using System;

namespace DocuBoard.WPF.Implementations.Branding
{
    /// <summary>
    /// Compile-time selection of the product's branding: the constants and the ProductBranding
    /// instance must name the same brand, since the constants feed attribute-style uses that need
    /// const values.
    /// </summary>
    public static class ProductBrandingConfig
    {
        public const string Title = ZenvirixBranding.ConstTitle;
        public const string Description = ZenvirixBranding.ConstDescription;
        public const string Company = ZenvirixBranding.ConstCompany;
        public const string Product = ZenvirixBranding.ConstProduct;
        public const string Copyright = ZenvirixBranding.ConstCopyright;
        /// <summary>
        /// Changing this alone switches ProductBranding but not the const strings above, which stay
        /// on Zenvirix until edited too.
        /// </summary>
        public const BrandingType Branding = BrandingType.Zenvirix;

        /// <summary>
        /// Returns the instance of IProductBranding based on the provided BrandingType.
        /// </summary>
        /// <param name="branding">The branding type to determine the appropriate implementation.</param>
        /// <returns>An instance of IProductBranding corresponding to the specified branding type.</returns>
        private static IProductBranding GetProductBranding(BrandingType branding)
        {
            switch (branding)
            {
                case BrandingType.Zenvirix:
                    return new ZenvirixBranding();
                case BrandingType.Talvinia:
                    return new TalviniaBranding();
                case BrandingType.Dalrotia:
                    return new DalrotiaBranding();
                // A BrandingType with no case here throws during static initialization, so
                // ProductBrandingConfig becomes unusable on first access.
                default:
                    throw new Exception(nameof(GetProductBranding));
            }
        }

        /// <summary>
        /// Gets the product branding instance based on the current branding type.
        /// </summary>
        public static readonly IProductBranding ProductBranding = GetProductBranding(Branding);
    }
}
