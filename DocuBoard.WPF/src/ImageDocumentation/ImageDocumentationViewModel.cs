using System;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.ImageDocumentation;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.ImageDocumentation
{
    /// <summary>
    /// Image documentation of a customer: its images, the versions of the selected image and the
    /// picture of the selected image or version.
    /// </summary>
    public class ImageDocumentationViewModel : Screen
    {
        private readonly IImageDocumentationService _imageService;
        private readonly IMessageManager _messageManager;
        private int _customerI3D;
        private AssetManagementImageEditImageOverviewDTO _selectedImage;
        private AssetManagementImageEditVersionOverviewDTO _selectedVersion;
        private byte[] _imageData;

        public ImageDocumentationViewModel(IImageDocumentationService imageService, IMessageManager messageManager)
        {
            _imageService = imageService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.ImageEditWindowView_BildDokumentation;
        }

        public BindableCollection<AssetManagementImageEditImageOverviewDTO> Images { get; } = new BindableCollection<AssetManagementImageEditImageOverviewDTO>();

        public BindableCollection<AssetManagementImageEditVersionOverviewDTO> Versions { get; } = new BindableCollection<AssetManagementImageEditVersionOverviewDTO>();

        public AssetManagementImageEditImageOverviewDTO SelectedImage
        {
            get => _selectedImage;
            set
            {
                if (Set(ref _selectedImage, value))
                    OnSelectedImageChange();
            }
        }

        public AssetManagementImageEditVersionOverviewDTO SelectedVersion
        {
            get => _selectedVersion;
            set
            {
                if (Set(ref _selectedVersion, value))
                    OnSelectedVersionChanged();
            }
        }

        /// <summary>
        /// The picture shown: the selected version's, or the image's own when no version is chosen.
        /// </summary>
        public byte[] ImageData
        {
            get => _imageData;
            set => Set(ref _imageData, value);
        }

        public Task Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;
            return UpdateImages();
        }

        public async Task UpdateImages()
        {
            var result = await _imageService.GetImageEditImageOverviewList(new AssetManagementImageEditImageOverviewFilter { CustomerI3D = _customerI3D });
            if (result.IsError)
            {
                ShowError(LocalizedStrings.ImageDocumentationViewModel_UpdateImages_DieBilderKonntenNichtGeladenWerden01, result.Message);
                return;
            }

            Images.Clear();
            Images.AddRange(result.Data);
        }

        public async Task UpdateVersions()
        {
            Versions.Clear();
            if (SelectedImage == null)
                return;

            var result = await _imageService.GetImageEditVersionOverviewList(new AssetManagementImageEditVersionOverviewFilter { ImageI3D = SelectedImage.I3D });
            if (result.IsError)
            {
                ShowError(LocalizedStrings.ImageDocumentationViewModel_UpdateVersions_EsIstEinFehlerBeimLadenDerVersionenAufgetreten01, result.Message);
                return;
            }

            Versions.AddRange(result.Data);
        }

        /// <summary>
        /// Saves the picture shown as a new version of the selected image.
        /// </summary>
        public async Task AddVersion()
        {
            if (SelectedImage == null)
                return;

            var result = await _imageService.SaveOrUpdateVersion(new AssetManagementImageEditVersionDTO
            {
                ImageI3D = SelectedImage.I3D,
                Name = LocalizedStrings.ImageDocumentationViewModel_AddVersion_NeueVersion,
                Data = ImageData
            });
            if (result.IsError)
            {
                ShowError(LocalizedStrings.ImageDocumentationViewModel_AddVersion_FehlerBeimSpeichernDerNeuenVersion01, result.Message);
                return;
            }

            await UpdateVersions();
        }

        public async Task DelImage()
        {
            if (SelectedImage == null)
                return;

            var result = await _imageService.DeleteImage(SelectedImage.I3D);
            if (result.IsError)
            {
                ShowError(LocalizedStrings.ImageDocumentationViewModel_DelImage_EsIstEinFehlerBeimLöschenAufgetreten01, result.Message);
                return;
            }

            SelectedImage = null;
            await UpdateImages();
        }

        public async Task DelVersion()
        {
            if (SelectedVersion == null)
                return;

            var result = await _imageService.DeleteVersion(SelectedVersion.I3D);
            if (result.IsError)
            {
                ShowError(LocalizedStrings.ImageDocumentationViewModel_DelImage_EsIstEinFehlerBeimLöschenAufgetreten01, result.Message);
                return;
            }

            SelectedVersion = null;
            await UpdateVersions();
        }

        private async void OnSelectedImageChange()
        {
            ImageData = null;
            if (SelectedImage == null)
            {
                Versions.Clear();
                return;
            }

            var result = await _imageService.GetImageEditImage(SelectedImage.I3D);
            if (result.IsError)
            {
                ShowError(LocalizedStrings.ImageDocumentationViewModel_OnSelectedImageChange_FehlerBeimLadenDerBilddatei01, result.Message);
                return;
            }

            ImageData = result.Data?.Data;
            await UpdateVersions();
        }

        private async void OnSelectedVersionChanged()
        {
            if (SelectedVersion == null)
                return;

            var result = await _imageService.GetImageEditVersion(SelectedVersion.I3D);
            if (result.IsError)
            {
                ShowError(LocalizedStrings.ImageDocumentationViewModel_OnSelectedVersionChanged_EsIstEinFehlerBeimLadenDerVersionAufgetreten01, result.Message);
                return;
            }

            ImageData = result.Data?.Data;
        }

        private void ShowError(string format, string message)
        {
            _messageManager.ShowError(string.Format(format, Environment.NewLine, message));
        }
    }
}
