/*
 * Abstract Caliburn.Micro screen used as a base for package management pages, adding an Image
 * property that raises change notification when set.
 */
using Caliburn.Micro;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.PackageManagement
{
    public abstract class PackageManagementPage : Screen
    {
        #region Properties

        private ImageSource _image;
        public ImageSource Image
        {
            get
            {
                return _image;
            }
            set
            {
                this.Set(ref _image, value);
            }
        }
        #endregion
    }
}
