/*
 * Edits a rack template in a dialog. The constructor copies the template's name, used slot count
 * and front and rear images into bindable properties. The apply command writes them back with the
 * manufacturer id and closes with true, while cancel closes with false and leaves the template
 * untouched. Images are held as ImageSource during editing and stored as byte arrays on the
 * template.
 */
using System;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using System.Windows;
using System.Windows.Media;
using DocuBoard.WPF.Helpers;
using Zenvirix.MVVM.Util.Interfaces;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.GeneralItemsTreeSettings
{
    public class ServerRackTreeTemplateEditViewModel : Screen
    {
        private ServerRackTreeTemplateDTO _template;

        private int _manufacturerId;

        private string _name;

        private int _usedSlots;

        private ImageSource _image;
        private ImageSource _imageRear;

        public override string DisplayName
        {
            get => LocalizedStrings.DeploymentJobTemplateView_Vorlage;

            set
            {
            }
        }

        public ServerRackTreeTemplateDTO Template
        {
            get => _template;
            set => Set(ref _template, value);
        }

        public int ManufacturerId
        {
            get => _manufacturerId;
            set => Set(ref _manufacturerId, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public int UsedSlots
        {
            get => _usedSlots;
            set => Set(ref _usedSlots, value);
        }

        public ImageSource Image
        {
            get => _image;
            set => Set(ref _image, value);
        }

        public ImageSource ImageRear
        {
            get => _imageRear;
            set => Set(ref _imageRear, value);
        }

        public ICommand ApplySettingsCommand { get; }
        public ICommand CancelSettingsCommand { get; }

        /// <summary>
        /// Without a template, a new empty DTO is created and every property keeps its default, so
        /// apply stays disabled until a name, a positive slot count and both images are given. With
        /// a template, its stored bytes are turned into images by ImageHelper.ByteToImageSource.
        /// </summary>
        public ServerRackTreeTemplateEditViewModel(int manufacturerId, ServerRackTreeTemplateDTO template = null)
        {
            ManufacturerId = manufacturerId;

            if (template == null)
            {
                Template = new ServerRackTreeTemplateDTO();
            }
            else
            {
                Template = template;
                Name = Template.Name;
                UsedSlots = Template.UsedSlots;
                Image = ImageHelper.ByteToImageSource(Template.Image);
                ImageRear = ImageHelper.ByteToImageSource(Template.ImageRear);
            }

            ApplySettingsCommand = new DelegateCommand(ApplySettings, CanApply);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        private void CancelSettings()
        {
            TryCloseAsync(false);
        }

        /// <summary>
        /// All four conditions must hold. Name "2U Server" with UsedSlots 2 and only a front image
        /// gives false; adding the rear image gives true.
        /// </summary>
        private bool CanApply()
        {
            return !string.IsNullOrWhiteSpace(Name) && UsedSlots > 0 && Image != null && ImageRear != null;
        }

        /// <summary>
        /// Nothing is written to Template until both image checks pass, so a failed save leaves it
        /// unchanged and the dialog open.
        /// </summary>
        private void ApplySettings()
        {
            var messageManager = IoC.Get<IMessageManager>();

            if (Image == null)
            {
                // Environment.NewLine is formatted into the localized message, which is shown as
                // an error with an OK button and a hand icon.
                messageManager.ShowError(string.Format(LocalizedStrings.ServerRackTreeTemplateEditViewModel_ApplySettings_SpeichernFehlgeschlagen0EsIstKeinBildFürDieVorderseiteVorhanden, Environment.NewLine), LocalizedStrings.Message_Common_Hinweis, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (ImageRear == null)
            {
                messageManager.ShowError(string.Format(LocalizedStrings.ServerRackTreeTemplateEditViewModel_ApplySettings_SpeichernFehlgeschlagen0EsIstKeinBildFürDieRückseiteVorhanden, Environment.NewLine), LocalizedStrings.Message_Common_Hinweis, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            Template.Name = Name;
            // ManufacturerI3D always takes the id passed to the constructor, also for an existing
            // template.
            Template.ManufacturerI3D = ManufacturerId;
            Template.UsedSlots = UsedSlots;

            // A BitmapImage is converted by ImageHelper.ImageToByte; any other ImageSource is
            // encoded as PNG through ImageSourceToBytes. The rear image follows the same rule.
            if (Image is System.Windows.Media.Imaging.BitmapImage bitmapImage)
            {
                Template.Image = ImageHelper.ImageToByte(bitmapImage);
            }
            else
            {
                Template.Image = ImageHelper.ImageSourceToBytes(new System.Windows.Media.Imaging.PngBitmapEncoder(), Image);
            }

            if (ImageRear is System.Windows.Media.Imaging.BitmapImage bitmapRearImage)
            {
                Template.ImageRear = ImageHelper.ImageToByte(bitmapRearImage);
            }
            else
            {
                Template.ImageRear = ImageHelper.ImageSourceToBytes(new System.Windows.Media.Imaging.PngBitmapEncoder(), ImageRear);
            }

            TryCloseAsync(true);
        }
    }
}
