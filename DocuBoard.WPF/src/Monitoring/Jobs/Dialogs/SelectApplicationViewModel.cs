/*
 * Presents a dialog that lists applications fetched from the asset management service, one entry
 * per display name, and closes with a true result when the user confirms. The base view model
 * receives the localized title and a medium window size. InitCommands adds the select command
 * after the base commands are set up, and DoInitialize loads the list. Saving is not part of this
 * dialog.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using DevExpress.Mvvm.Native;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Dialogs
{
    public class SelectApplicationViewModel : RiverViewModel
    {
        private readonly IAssetManagementServerService _assetManagementServerService;
        private ObservableCollection<AssetManagementApplicationDTO> _applications;
        private AssetManagementApplicationDTO _selectedApplication;

        public ICommand SelectApplicationCommand { get; set; }
        
        public ObservableCollection<AssetManagementApplicationDTO> Applications
        {
            get => _applications;
            set => Set(ref _applications, value);
        }

        public AssetManagementApplicationDTO SelectedApplication
        {
            get => _selectedApplication;
            set => Set(ref _selectedApplication, value);
        }

        public SelectApplicationViewModel(IMessageManager messageManager, IAssetManagementServerService assetManagementServerService) : base(
            messageManager, LocalizedStrings.SecurityIssuesViewModel_SecurityIssuesViewModel_SoftwareAuswählen,
            WindowSettingsHelper.Medium)
        {
            _assetManagementServerService = assetManagementServerService;
        }
        
        public override void InitCommands()
        {
            base.InitCommands();

            // Selecting only closes the dialog; SelectedApplication keeps whatever the bound
            // selection set.
            SelectApplicationCommand = new AsyncCommand(SelectApplication);
        }

        protected override async Task DoInitialize()
        {
            // A new, default-constructed filter is sent, and no criteria are set on it here.
            var result = await _assetManagementServerService.GetApplicationsByFilter(new AssetManagementApplicationFilter());

            // Entries that share a DisplayName collapse to one, so software reported several times
            // appears once in the list.
            Applications = result.Data.DistinctBy(x => x.DisplayName).ToObservableCollection();
        }

        private Task SelectApplication()
        {
            return TryCloseAsync(true);
        }
        
        /// <summary>
        /// This dialog only selects, so the base Save path is unsupported and throws.
        /// </summary>
        protected override Task Save()
        {
            throw new NotSupportedException();
        }
    }
}
