/*
 * Holds one datastore output with the status icon that the details view model picks for it. Set
 * raises change notification only on a new value; the Image setter freezes an icon that can be
 * frozen and always notifies.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.EvteToCheck;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EvteToCheck
{
    public class DataStoreOutputWithStatusImageModel : PropertyChangedBase
    {
        private ImageSource _image;
        private EvteToDataStoreOutput _dataStoreOutput;

        public EvteToDataStoreOutput DataStoreOutput
        {
            get { return _dataStoreOutput; }
            set
            {
                Set(ref _dataStoreOutput, value, "DataStoreOutput");
            }
        }

        public ImageSource Image
        {
            get { return _image; }
            set
            {
                _image = value;
                if (_image?.CanFreeze ?? false)
                {
                    _image?.Freeze();
                }
                NotifyOfPropertyChange("Image");
            }
        }
    }
}
