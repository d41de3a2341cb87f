/*
 * Wraps a deployable package and its version for display. The icon is decoded from the package's
 * bytes, or a default software image is used when there are none.
 */
using System.IO;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.PackageManagement.BradefenPortal
{
    public class BradefenPortalPackageModel
    {
        public BradefenPortalPackageModel(DeployablePackageDTO package, VersionViewModel version)
        {
            this.Package = package;
            Version = version;
            Icon = (package.Icon == null || package.Icon.Length == 0) ? new BitmapImage(ResourceLinks.Software) : ByteToBitmap(package.Icon);
        }
        public DeployablePackageDTO Package { get; set; }
        public VersionViewModel Version { get; set; }
        public BitmapImage Icon { get; set; }
        public bool IsChecked { get; set; }

        public BitmapImage ByteToBitmap(byte[] array)
        {
            using (var ms = new MemoryStream(array))
            {
                var image = new BitmapImage();
                image.BeginInit();
                // OnLoad decodes the whole image during EndInit, so the memory stream can be
                // disposed when the using block ends and the image still works.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();
                return image;
            }
        }
    }
}
