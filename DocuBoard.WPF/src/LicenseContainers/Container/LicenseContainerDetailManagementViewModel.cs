/*
 * Backs a dialog that edits one license container and saves it. The caller runs Initialize to hand
 * over the container and fill the category choices. SaveCommand runs Save, which sends the
 * container to the license service resolved through IoC. Save closes the screen with false on a
 * service error and with true on success, so Initialize must have set Container first.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.License;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Interfaces.License;
using DocuBoard.Contracts.Bradefen.License;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.LicenseContainers.Container
{
    public class LicenseContainerDetailManagementViewModel : Screen
    {
        private AssetManagementLicenseContainerDTO _container;
        private ObservableCollection<AssetManagementLicenseContainerCategory> _category;

        public LicenseContainerDetailManagementViewModel()
        {
            DisplayName = LocalizedStrings.LicenseContainerDetailManagementViewModel_LicenseContainerDetailManagementViewModel_Container;
            InitCommands();
        }

        public void Initialize(AssetManagementLicenseContainerDTO container)
        {
            Container = container;
            // Builds the choice list from every value of the category enum, ordered by underlying
            // value, so a new enum member appears without further changes.
            Category = new ObservableCollection<AssetManagementLicenseContainerCategory>(Enum.GetValues(typeof(AssetManagementLicenseContainerCategory)).Cast<AssetManagementLicenseContainerCategory>().ToList());
        }

        private void InitCommands()
        {
            SaveCommand = new AsyncCommand(Save);
        }

        private async Task Save()
        {
            // The service takes a list, so the single container goes in a one-element list.
            var result = await IoC.Get<IAssetManagementLicenseService>().SaveOrUpdateAssetManagementLicenseContainer(new List<AssetManagementLicenseContainerDTO>
            {
                Container
            });
            if (result.IsError)
            {
                // The message fills its first placeholder with a line break and its second with
                // the service's error text.
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.LicenseContainerDetailManagementViewModel_Save_EsIstFolgenderFehlerBeimSpeichernDesContainersAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Column_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
                await TryCloseAsync(false);
                return;
            }

            // After a true close, the caller reads Container and gets the first item the service
            // returned, not the object it passed in.
            Container = result.Data.FirstOrDefault();
            await TryCloseAsync(true);
        }

        public ICommand SaveCommand { get; set; }

        public AssetManagementLicenseContainerDTO Container
        {
            get => _container;
            set
            {
                if (Equals(value, _container)) return;
                _container = value;
                NotifyOfPropertyChange();
            }
        }

        public ObservableCollection<AssetManagementLicenseContainerCategory> Category
        {
            get => _category;
            set
            {
                if (Equals(value, _category)) return;
                _category = value;
                NotifyOfPropertyChange();
            }
        }
    }
}
