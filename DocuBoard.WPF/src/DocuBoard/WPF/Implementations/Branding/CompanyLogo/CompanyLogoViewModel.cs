using System.Windows.Media.Imaging;
using Caliburn.Micro;

namespace DocuBoard.WPF.Implementations.Branding.CompanyLogo
{
    /// <summary>
    /// The company logo stored in the general settings, shown in place of the product logo.
    /// </summary>
    public class CompanyLogoViewModel : Screen
    {
        private BitmapImage _image;

        public BitmapImage Image
        {
            get => _image;
            set => Set(ref _image, value);
        }
    }
}
