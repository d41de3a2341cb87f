/*
 * Caliburn.Micro screen that holds one file size check result and picks a status image for it.
 * Initialize casts the output and input to their file size types and copies name, timestamp and
 * status into notifying properties. It then chooses the image from the status it has just stored.
 * The image is frozen before the view is notified, so it cannot be changed afterward.
 */
using System;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities.FileSizeCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.FileSizeCheck
{
    public class FileSizeCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Private fields

        private RMM.Checks.Shared.Entities.FileSizeCheck.FileSizeCheckOutput _checkOutput;
        private RMM.Checks.Shared.Entities.FileSizeCheck.FileSizeCheckInput _checkInput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;
        private System.Windows.Media.ImageSource _resultImage;

        #endregion
        
        #region Constructor

        public FileSizeCheckOutputResultDetailsViewModel()
        {
            DisplayName = LocalizedStrings.FileSizeCheckOutputResultDetailsViewModel_FileSizeCheckOutputResultDetailsViewModel_FileSizeCheckDetails;
        }
        #endregion

        #region Public properties
        public FileSizeCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        public FileSizeCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }
        public MonCheckResult CheckResult
        {
            get => _checkResult;
            set => Set(ref _checkResult, value);
        }

        public DateTime ExecutedAt
        {
            get => _executedAt;
            set => Set(ref _executedAt, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }
        public System.Windows.Media.ImageSource ResultImage
        {
            get => _resultImage;
            set
            {
                _resultImage = value;
                // Freezing makes the image read-only and usable from any thread; to change the
                // image, assign a new instance.
                if (_resultImage?.CanFreeze ?? false)
                {
                    _resultImage?.Freeze();
                }
                // Notifies on every assignment, even of the same instance, unlike the Set-based
                // properties.
                NotifyOfPropertyChange(() => ResultImage);
            }
        }

        #endregion



        #region Public methods
        public Task Initialize(RMM.Checks.Shared.Entities.BaseCheckOutput checkOutput, DateTime executedAt,
            MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D,
            object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null,
            object checkAfterSelfHealingOutput = null)
        {
            // An output or input of another type becomes null here.
            CheckOutput = checkOutput as FileSizeCheckOutput;
            CheckInput = checkInput as FileSizeCheckInput;

            Name = name;
            ExecutedAt = executedAt;
            CheckResult = checkResult;
            // Must run after CheckResult is set, because SetImage reads that property to choose
            // the image.
            SetImage(checkInput as FileSizeCheckInput);
            return Task.CompletedTask;
        }

        private void SetImage(FileSizeCheckInput checkInput)
        {
            // Error and Warning get their own images; every other status value gets the OK image.
            if (CheckResult == MonCheckResult.Error)
            {
                ResultImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.MonCheckError);
                return;

            }
            if (CheckResult == MonCheckResult.Warning)
            {
                ResultImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.MonCheckWarning);
                return;
            }
            ResultImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.MonCheckOk);
        }
        #endregion
    }
}
