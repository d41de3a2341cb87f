/*
 * Wraps one asset management comment for WPF data binding. The constructor copies the short and
 * long description from the DTO and takes the device name as a separate argument. Each setter goes
 * through DevExpress's SetProperty, which raises PropertyChanged for the named property when the
 * value changes.
 */
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Models
{
    public class AssetManagementCommentModel : BindableBase
    {
        /// <summary>
        /// I3D is not read from the DTO here, so it keeps its default of 0 until a caller sets it.
        /// A null DTO throws NullReferenceException at the first property read.
        /// </summary>
        public AssetManagementCommentModel(AssetManagementCommentDTO assetManagementComment, string deviceName)
        {
            this.DeviceName = deviceName;
            this.ShortDescription = assetManagementComment.ShortDescription;
            this.Description = assetManagementComment.Description;
        }

        private int _i3d;

        private string _deviceName;

        private string _shortDescription;

        private string _description;

        public int I3D
        {
            get => _i3d;
            set => SetProperty(ref _i3d, value, () => I3D);
        }

        public string DeviceName
        {
            get => _deviceName;
            set => SetProperty(ref _deviceName, value, () => DeviceName);
        }

        public string ShortDescription
        {
            get => _shortDescription;
            set => SetProperty(ref _shortDescription, value, () => ShortDescription);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value, () => Description);
        }
    }
}
