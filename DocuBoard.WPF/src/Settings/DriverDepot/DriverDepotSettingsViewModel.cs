/*
 * Settings page that lets the user pick and test a file transfer protocol for the driver depot and
 * stores the choice through the local information storage service. The constructor builds one
 * default protocol object per supported kind and loads the stored setting. It then swaps in the
 * stored protocol object, so the list and the selection share one instance. TestConnection and
 * AcceptChanges both copy SelectedProtocol into Setting first, so a test or a save always works on
 * what is currently selected.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.Bradefen.DriverDepot.Protocol;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities.DriverDepot;
using DocuBoard.DataObjects.Entities.DriverDepot.Protocol;
using DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Ftp;
using DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Sftp;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Environment = System.Environment;

namespace DocuBoard.WPF.Views.Settings.DriverDepot
{
    public class DriverDepotSettingsViewModel : SettingsPage
    {
        private readonly ILocalInformationStorageService _driverDepotDatabaseService;
        private IDriverDepotBaseProtocol _selectedProtocol;
        private DriverDepotSetting _setting;
        /// <summary>
        /// Null until a test has run, then true or false for the latest test's outcome.
        /// </summary>
        private bool? _connectedSuccessfully;
        private IMessageManager _messageManager;

        public DriverDepotSettingsViewModel(ILocalInformationStorageService driverDepotDatabaseService) : base(true)
        {
            _driverDepotDatabaseService = driverDepotDatabaseService;

            DisplayName = LocalizedStrings.DriverDepotSettingsViewModel_DriverDepotSettingsViewModel_DriverDepot;
            Image = new BitmapImage(ResourceLinks.DriverDepot);
            _messageManager = IoC.Get<IMessageManager>();
            // The page is disabled whenever this license feature flag is set.
            IsEnabled = !Features.DalrotiaSmallLicense;

            InitializeCommands();

            // One default instance per protocol kind, ordered by display text for the picker.
            Protocols = new List<IDriverDepotBaseProtocol>
            {
                new DriverDepotFtp(),
                new DriverDepotSftp(),
            }.OrderBy(x => x.ProtocolDisplayString).ToList();

            Setting = _driverDepotDatabaseService.LoadLocalInformation<DriverDepotSetting>();

            if (Setting.Protocol != null)
            {
                // Replaces the default entry of the same protocol kind with the stored object, so
                // the stored values are shown and SelectedProtocol below is an item of the list;
                // if no entry matches, Remove gets null and changes nothing.
                Protocols.Remove(Protocols.FirstOrDefault(x => x.Protocol == Setting.Protocol.Protocol));
                Protocols.Add(Setting.Protocol);
                // Add appended the stored object at the end, so the list is sorted again.
                Protocols = Protocols.OrderBy(x => x.ProtocolDisplayString).ToList();
            }

            // With no stored protocol, the first entry in display order is preselected.
            SelectedProtocol = Setting.Protocol ?? Protocols.FirstOrDefault();
        }
        
        public ICommand TestConnectionCommand { get; private set; }

        public bool? ConnectedSuccessfully
        {
            get => _connectedSuccessfully;
            set
            {
                _connectedSuccessfully = value;
                NotifyOfPropertyChange(() => ConnectedSuccessfully);
            }
        }

        public DriverDepotSetting Setting
        {
            get => _setting;
            private set
            {
                _setting = value;
                NotifyOfPropertyChange(() => Setting);
            }
        }

        public List<IDriverDepotBaseProtocol> Protocols { get; private set; }

        public IDriverDepotBaseProtocol SelectedProtocol
        {
            get => _selectedProtocol;
            set
            {
                _selectedProtocol = value;
                NotifyOfPropertyChange(() => SelectedProtocol);
            }
        }

        private void InitializeCommands()
        {
            TestConnectionCommand = new AsyncCommand(TestConnection);
        }

        private async Task TestConnection()
        {
            // Writes the selection into Setting before the test, so the unsaved values currently
            // shown are the ones tested; Setting itself is updated here, not only on
            // AcceptChanges.
            Setting.Protocol = SelectedProtocol;
            var fileService = new DriverDepotFileService();
            await fileService.Initialize(Setting);

            var initializationResult = await fileService.TestConnection();
            // The service is disposed right after the test; only the returned result is used
            // afterwards.
            fileService.Dispose();

            if (initializationResult.IsError)
            {
                ConnectedSuccessfully = false;
                // The format places a line break as argument 0 and the error message from the
                // result as argument 1.
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotSettingsViewModel_TestConnection_DieVerbindungIstFehlgeschlagen01, Environment.NewLine, initializationResult.Message),
                                          title: LocalizedStrings.WPFDriverDepotSettingsViewModelFehler, MessageBoxButton.OK,
                                          MessageBoxImage.Error);
                return;
            }

            ConnectedSuccessfully = true;
        }

        public override Task<Result> AcceptChanges()
        {
            // Stores the whole setting with the current selection; the returned task is already
            // completed with success.
            Setting.Protocol = SelectedProtocol;
            _driverDepotDatabaseService.SaveLocalInformation(Setting);

            return Task.FromResult(Result.AsSuccess());
        }

        protected override string[] GetTags()
        {
            return new string[]
            {
                LocalizedStrings.WPFNetworkProtokolAllgemein,
                LocalizedStrings.DriverDepotSettingsViewModel_GetTags_FTP,
                LocalizedStrings.DriverDepotSettingsViewModel_GetTags_SFTP
            };
        }
    }
}
